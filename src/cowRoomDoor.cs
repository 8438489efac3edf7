using UnityEngine;
using UnityEngine.SceneManagement;

public class cowRoomDoor : MonoBehaviour
{
	public void OnTriggerEnter2D(Collider2D collision)
	{
		print(collision);
		// Only the player's collider triggers the load; other colliders are just logged.
		if(collision.gameObject.tag == "Player")
		{
			print("it's a player");
			SceneManager.LoadScene("mathRoom");
		}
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
