using UnityEngine;

/// <summary>
/// Plays SoundToPlay on this object's AudioSource.
/// </summary>
public class soundsTrigger : MonoBehaviour
{
	public AudioClip SoundToPlay;
	public AudioSource source;
	void Awake()
	{
		source = GetComponent<AudioSource>();
	}
	/// <summary>
	/// Private with no caller here, so it runs only if invoked by name.
	/// </summary>
	void playSound()
	{
		source.PlayOneShot(SoundToPlay);
	}
	// Update is called once per frame
	void Update()
	{

	}
}
