// The start. Scenes are not written, so this does the host's part on the stand-in engine: it lays out each scene's
// objects when the scene loads, and plays from the menu through every room to the credits and back.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	static GameObject player;
	static int loads;
	/// <summary>
	/// The contacts that the physics would deliver in this scene, in order; the last repeats until the scene changes.
	/// </summary>
	static readonly List<Action> contacts = new List<Action>();

	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
	{
		["menu"] = () =>
		{
			GameObject music = Make("music");
			music.AddComponent<AudioSource>();
			music.AddComponent<musicScript>();
			GameObject start = Make("start");
			start.AddComponent<MenuButton>();
			start.AddComponent<exitScript>();
		},
		["BedRoomScene"] = () => { Room(); Touch(Make("quiz", "quiz")); Door<bedroomDoor>(); },
		["teacherScene"] = () => { Room(); Door<teachRoomDoor>(); },
		["closet_scene"] = () => { Room(); Door<closetDoor>(); },
		["Gym"] = () => { Room(); Gym(); Door<gymDoor>(); },
		["closet2"] = () => { Room(); Door<closet2>(); },
		["artTeacher"] = () => { Room(); Door<fingerPaint>(); },
		["wackyHall"] = () =>
		{
			Room();
			player.AddComponent<sameRoomScript>();
			foreach (string side in new[] { "doorLeft", "doorRight", "doorBottom", "doorTop" })
			{
				Touch(Make(side, side));
			}
		},
		["CowRoom"] = () => { Room(); Cow(); Cow(); Door<cowRoomDoor>(); },
		["mathRoom"] = () =>
		{
			Room();
			player.AddComponent<playerMathRoom>();
			Make("generator").AddComponent<textGenerator>();
			Door<mathRoom>();
		},
		["endRoom"] = () => { Room(); Make("speech").AddComponent<endRoomSpeech>().timeToChange = 2; },
		["endSceneGood"] = () => Make("timer").AddComponent<jumpToCreditsAfterTime>().timeToChange = 1,
		["endSceneBad"] = () => Make("timer").AddComponent<jumpToCreditsAfterTime>().timeToChange = 1,
		["credits"] = () => Make("timer").AddComponent<creditsTimer>(),
	};

	static void Main()
	{
		Resources.Add("blood", new GameObject("blood"));
		GameObject math = new GameObject("math");
		Make("text", parent: math).AddComponent<TextMesh>();
		Resources.Add("math", math);
		SceneManager.sceneLoaded += scene =>
		{
			Console.WriteLine("== scene " + scene.name + ", quizzes found: " + Character.getQuizNum());
			player = null;
			contacts.Clear();
			scenes[scene.name]();
			loads++;
		};
		SceneManager.LoadScene("menu");
		Engine.Step();
		GameObject.Find("start").GetComponent<MenuButton>().NextScene();
		Engine.Step();
		while (!Application.quitRequested)
		{
			int before = loads;
			if (player != null)
			{
				Input.SetAxis("Horizontal", 1);
				Engine.Step(5);
				Input.SetAxis("Horizontal", 0);
				Engine.Step();
			}
			if (SceneManager.GetActiveScene().name == "endRoom")
			{
				Console.WriteLine(GameObject.Find("inventoryHeader/mover/Text").GetComponent<Text>().text);
			}
			if (SceneManager.GetActiveScene().name == "menu")
			{
				Input.SetKeyUp("escape");
			}
			for (int i = 0; loads == before; i++)
			{
				if (contacts.Count > 0)
				{
					contacts[Math.Min(i, contacts.Count - 1)]();
				}
				Engine.Step();
			}
		}
		Console.WriteLine("== the game asked to quit");
	}

	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		GameObject made = new GameObject(name) { tag = tag };
		made.AddComponent<BoxCollider2D>();
		made.transform.SetParent(parent?.transform);
		return made;
	}

	/// <summary>
	/// The player and the inventory bar, as every room holds them: icons quiz0 on, inactive, and mover/Text.
	/// </summary>
	public static GameObject Room(int icons = 6)
	{
		player = Make("character", "Player");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		player.AddComponent<SpriteRenderer>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Character>().speed = 2;
		GameObject bar = Make("inventoryHeader");
		GameObject panel = Make("Panel", parent: bar);
		for (int i = 0; i < icons; i++)
		{
			Make("quiz" + i, parent: panel).SetActive(false);
		}
		Make("Text", parent: Make("mover", parent: bar)).AddComponent<Text>();
		return player;
	}

	/// <summary>
	/// A trigger contact between the player and the other: each side's scripts get the other's collider.
	/// </summary>
	static void Touch(GameObject other)
	{
		contacts.Add(() =>
		{
			player.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
			other.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
		});
	}

	static void Door<T>() where T : MonoBehaviour, new()
	{
		GameObject door = Make("door");
		door.AddComponent<T>();
		Touch(door);
	}

	/// <summary>
	/// The treadmill: the player pushes along it, reaches the return box and finds the quiz it shows.
	/// </summary>
	static void Gym()
	{
		GameObject gym = Make("gym");
		Make("floor", parent: gym).AddComponent<Grid>();
		Make("sideDoor");
		GameObject box = Make("returnBox");
		box.transform.position = new Vector3(12, 0, 0);
		Make("quiz", "quiz").transform.localScale = new Vector3(0, 0, 0);
		gymEndless treadmill = gym.AddComponent<gymEndless>();
		treadmill.player = player;
		treadmill.returnBox = box.GetComponent<BoxCollider2D>();
		treadmill.distance = 4;
		treadmill.offSet = 1;
		contacts.Add(() =>
		{
			for (int i = 0; i < 50; i++)
			{
				gym.SendMessage("OnCollisionStay2D", new Collision2D(player));
				Engine.Step();
			}
			player.transform.position = box.transform.position;
			Engine.Step(30);
		});
		Touch(GameObject.Find("quiz"));
	}

	static void Cow()
	{
		GameObject cow = Make("cow");
		cow.AddComponent<Rigidbody2D>();
		cow.AddComponent<SpriteRenderer>();
		cowMove move = cow.AddComponent<cowMove>();
		move.speed = 1;
		move.timeWait = 0.5f;
	}
}
