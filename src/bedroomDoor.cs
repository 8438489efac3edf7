using UnityEngine;
using UnityEngine.SceneManagement;

public class bedroomDoor : MonoBehaviour
{
	/// <summary>
	/// Any collider entering, not only the player, loads teacherScene.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision)
	{
		print("it worked");
		SceneManager.LoadScene("teacherScene");
		print("it worked");
	}
	// Use this for initialization
	void Start()
	{
		print("it started");
	}

	// Update is called once per frame
	void Update()
	{

	}
}
