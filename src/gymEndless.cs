/*
 * Makes a corridor seem endless while the character presses against this object. Each contact step
 * scrolls the child grids and the side door left by 0.1 and adds 0.1 to shiftRight. Past the
 * threshold, everything jumps right by distance and shiftRight drops. While the player touches
 * returnBox, Update scrolls back 0.15 per frame until shiftRight is no longer positive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gymEndless : MonoBehaviour
{

	public float distance, offSet;
	private float shiftRight;
	private bool offSetTrigger;
	public GameObject player;
	private Grid[] grids;
	public BoxCollider2D returnBox;

	private GameObject door;
	// Use this for initialization
	void Start ()
	{
		grids= GetComponentsInChildren<Grid>();
		door = GameObject.Find("sideDoor");
	}

	void OnCollisionStay2D(Collision2D collision)
	{
		if (collision.gameObject.name =="character")
		{
			shiftRight += 0.1f;
			// With distance 5 and offSet 1, the jump happens once shiftRight exceeds 4; at 4.1,
			// everything moves right by 5 and shiftRight becomes -0.9.
			if(( shiftRight+offSet > distance) || (offSetTrigger && shiftRight > distance))
			{	
				for (int i = 0; i < grids.Length; i++)
				{
					grids[i].transform.Translate(new Vector3(distance, 0, 0));
					door.transform.Translate(new Vector3(distance, 0,0));
				}
				if(offSetTrigger)
				{
					shiftRight -= (distance+offSet);
				}
				else
				{
					shiftRight -= distance;
				}
				
			}

			for (int i = 0; i < grids.Length; i++)
			{
				grids[i].transform.Translate(new Vector3(-0.1f, 0, 0));
				door.transform.Translate(new Vector3(-0.1f, 0, 0));
			}
			
		}
	}
	void Update () 
	{

		//want this to translate back to original position once player has passed
		if( returnBox.IsTouching(player.GetComponent<Collider2D>()) && shiftRight > 0)
		{
			// Restores the scale of an object named quiz once the player reaches the return box.
			GameObject q = GameObject.Find("quiz");
			if(q != null)
			{
				q.transform.localScale = new Vector3(1, 1, 1);
			}
			for(int i = 0; i < grids.Length; i++)
			{
				door.transform.Translate(new Vector3(0.15f, 0, 0));
				grids[i].transform.Translate(new Vector3(0.15f, 0, 0));
			}
			shiftRight-= 0.15f;
		}
	}
}
