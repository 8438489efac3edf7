/*
 * Moves the player from axis input, faces the sprite toward horizontal movement, sets an Animator
 * mode and counts quiz pickups. The count is static, so it carries across scene loads. Start, each
 * pickup and the first Update re-enable inventory slots named quiz0, quiz1 and so on under
 * inventoryHeader/Panel. Escape loads the menu scene, or quits when already in it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Tilemaps;
public class Character : MonoBehaviour
{
	public float speed;
	private Rigidbody2D rigid;
	private Animator anim;
	private bool flipped;
	private bool change;
	private bool updatedInv;
	private SpriteRenderer sprite;
	/// <summary>
	/// Static so a new Character in a later scene still sees earlier pickups; endRoomSpeech reads
	/// it through getQuizNum.
	/// </summary>
	private static int quizzesfound=0;
	private AudioSource audio;
	void Start()
	{
		rigid = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
		sprite = GetComponent<SpriteRenderer>();
		audio = GetComponent<AudioSource>();
		audio.playOnAwake = false;

		if(quizzesfound>0)
		{
			// With 2 quizzes found this shows quiz0 and quiz1.
			for(int i=0;i<quizzesfound;i++)
			{
				updateInv(i);
			}
		}

	}
	
	void Awake () {
		
	}
	void OnTriggerEnter2D(Collider2D collision)
	{

		if(collision.gameObject.tag == "quiz")
		{

			audio.Play();
			Destroy(collision.gameObject);
			quizzesfound += 1;
			// Runs to quizzesfound inclusive, so after the third pickup quiz0 to quiz3 are looked
			// up; absent slots are skipped by updateInv.
			for(int i=0;i<=quizzesfound;i++)
			{
				updateInv(i);
			}
		}

		
	}
	public static int getQuizNum()
	{
		return quizzesfound;
	}
	void updateInv(int i)
	{
		
		GameObject q = GameObject.Find("inventoryHeader/Panel/quiz"+i);
		// A missing slot is ignored, which lets callers ask for indexes past the last slot.
		if(q == null) return;
		q.gameObject.SetActive(true);

	}
	void FixedUpdate()
	{
		Vector2 move = new Vector2(Input.GetAxis("Horizontal"),Input.GetAxis("Vertical"));
		// Each axis is -1 to 1, so diagonal input reaches about 1.41 times speed.
		rigid.velocity = (move * speed);

		// Zero horizontal input leaves change unset, so the last facing stays.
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
		if(anim != null)
		{
			if(Mathf.Abs(rigid.velocity.x) + Mathf.Abs(rigid.velocity.y) != 0)
			{
				anim.SetInteger("mode", 1);
			}
		else{
			anim.SetInteger("mode", 0);

			}
		}
	}
	// Update is called once per frame
	void Update()
	{
		

		if(Input.GetKeyUp("escape"))
		{
			if(SceneManager.GetActiveScene().name == "menu")
			{
				print("in menu");
				Application.Quit();
			}
			SceneManager.LoadScene("menu");
		}
		// Runs once per scene, on the first frame after Start.
		if(updatedInv ==false)
		{
			updatedInv = true;
			for(int i=0;i<=quizzesfound;i++)
			{
				updateInv(i);
			}
		}
		// The change flag limits the scale write to once per direction switch.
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
