using UnityEngine;
using UnityEngine.SceneManagement;

public class firstRoomDoor : MonoBehaviour
{
	/// <summary>
	/// Any collider entering sends the game back to menu.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision)
	{
		SceneManager.LoadScene("menu") ;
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
