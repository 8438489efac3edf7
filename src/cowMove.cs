/*
 * Wanders an object at random. A coroutine adds 0.1 to currentTime every 0.1 seconds, and once it
 * passes timeWait, FixedUpdate picks a new random velocity and resets the clock. Update then faces
 * the sprite toward the horizontal direction.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cowMove : MonoBehaviour
{
	private bool flipped;
	private bool change;
	private Rigidbody2D rigid;
	private SpriteRenderer sprite;
	public float speed;
	public float timeWait;
	private float currentTime;
	private bool kill;
 	void Start()
	{
		rigid = GetComponent<Rigidbody2D>();
		sprite = GetComponent<SpriteRenderer>();
		StartCoroutine(timeTick());
	}
	
	IEnumerator timeTick()
	{
		// kill is private and not set in this class, so the loop runs while the object lives.
		do{
			currentTime += .1f;
			yield return new WaitForSeconds(.1f);
		}while(kill == false);

	}
	void FixedUpdate()
	{
		if(currentTime >timeWait)
		{
			currentTime = 0;
			// Each component lies in -1 to 1; values 0.75 and 0.25 give (0.5, -0.5) before scaling
			// by speed.
			Vector2 move = new Vector2(2*Random.value-1, 2*Random.value-1);
			rigid.velocity = (move * speed);

			if(move.x > 0)
			{
				flipped = true;
				change = true;
			}
			else if(move.x < 0)
			{
				flipped =false;
				change= true;

			}
		}
	}
	// Update is called once per frame
	void Update()
	{
		if(flipped == true && change == true)
		{
			change = false;
			sprite.transform.localScale = new Vector3(1f, 1, 1);
		}
		else if(flipped ==false && change == true)
		{
			change = false;
			sprite.transform.localScale = new Vector3(-1f, 1, 1);
		}
	}
}
