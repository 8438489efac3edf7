using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Tilemaps;
/// <summary>
/// Counts falling text hitting this trigger.
/// </summary>
public class playerMathRoom : MonoBehaviour
{
	public int counter;
	public void OnTriggerEnter2D(Collider2D collision)
	{
		print(collision);
		// The threshold branch has no effect yet.
		if(counter >= 50)
		{

		}
		if (collision.gameObject.tag == "Player")
		{
           

		}
		else if(collision.gameObject.tag == "fallingText")
		{
			counter += 1;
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
