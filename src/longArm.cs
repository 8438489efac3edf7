/*
 * Sends the player back to a fixed point on touching this trigger, spawning the blood prefab from
 * Resources where they stood.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class longArm : MonoBehaviour {
	private GameObject arm;
	private GameObject blood;
	public void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			Instantiate(blood,collision.gameObject.transform.position,Quaternion.identity);
			collision.gameObject.transform.position = new Vector3(-11,0,13);

        }
	}
	// Use this for initialization
	void Start () {
		blood = (GameObject)Resources.Load("blood",typeof(GameObject));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
