using UnityEngine;
using UnityEngine.SceneManagement;

public class closetDoor : MonoBehaviour
{
	/// <summary>
	/// Any collider entering loads Gym; there is no tag check.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision)
	{
		SceneManager.LoadScene("Gym");
	}
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
