/*
 * Builds a looping room. A door-tagged trigger moves the player to the opposite side at z 13 and
 * counts the pass. Any trigger entered after ten passes loads CowRoom.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Tilemaps;
public class sameRoomScript : MonoBehaviour
{
	public int prevDoor;
	public int counter;
	private GameObject player;
	// Use this for initialization
	void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
	}
	public void OnTriggerEnter2D(Collider2D collision)
	{
		// Captured first, so the axis the door keeps comes from the player's current position.
		Vector3 pos = player.transform.position;

		// Checked before this entry's increment, so reaching 10 on a door loads the scene on the
		// next trigger entry.
		if(counter >= 10)
		{
			SceneManager.LoadScene("CowRoom");
		}
		if (collision.gameObject.tag == "Player")
		{

		}
		else if(collision.gameObject.tag == "doorLeft"&& player != null)
		{
			// Left and right doors swap x, and top and bottom doors swap y.
			player.gameObject.transform.position = new Vector3(1.1f,pos.y,13);
			counter +=1;
		}
		else if(collision.gameObject.tag == "doorRight"&& player != null)
		{
			player.gameObject.transform.position = new Vector3(0.4f,pos.y,13);
			counter +=1;
		}
		else if(collision.gameObject.tag == "doorBottom"&& player != null)
		{
			player.gameObject.transform.position = new Vector3(pos.x,7.2f,13);
			counter +=1;
		}
		else if(collision.gameObject.tag == "doorTop"&& player != null)
		{
			player.gameObject.transform.position = new Vector3(pos.x,-0.5f,13);
			counter +=1;
		}
	}
	// Update is called once per frame
	void Update()
	{

	}
}
