using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// One test a job of shared/JOBS.md, numbered as there, with the branches that the job rests on.
/// </summary>
public class JobTests : Stage
{
	[Fact]
	public void Job01_the_start_button_loads_the_bedroom()
	{
		// NextScene only asks for the load, so a step is needed before the scene changes.
		Make("start").AddComponent<MenuButton>().NextScene();
		Engine.Step();
		Assert.Equal("BedRoomScene", Scene);
	}

	[Fact]
	public void Job02_walking_sets_velocity_facing_and_mode()
	{
		GameObject player = Program.Room();
		Rigidbody2D body = player.GetComponent<Rigidbody2D>();
		Animator anim = player.GetComponent<Animator>();
		// Program.Room sets the character's speed to 2, so axes (-1, 0.5) give a velocity of (-2,
		// 1); the scale's x keeps the last facing while the player stands still.
		Input.SetAxis("Horizontal", -1);
		Input.SetAxis("Vertical", 0.5f);
		Engine.Step();
		Assert.Equal(new Vector2(-2, 1), body.velocity);
		Assert.Equal(-1, player.transform.localScale.x);
		Assert.Equal(1, anim.GetInteger("mode"));
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		Engine.Step();
		Assert.Equal(new Vector2(0, 0), body.velocity);
		Assert.Equal(-1, player.transform.localScale.x);
		Assert.Equal(0, anim.GetInteger("mode"));
		Input.SetAxis("Horizontal", 1);
		Engine.Step();
		Assert.Equal(1, player.transform.localScale.x);
	}

	[Fact]
	public void Job03_a_quiz_counts_shows_its_icon_and_the_count_survives_a_load()
	{
		GameObject player = Program.Room();
		Engine.Step();
		// The quiz count is static and outlives Engine.Reset, so the test expects one more than
		// whatever earlier tests left.
		int found = Character.getQuizNum() + 1;
		Touch(player, Make("quiz", "quiz"));
		// A contact with an object that is not tagged quiz must not change the count.
		Touch(player, Make("chair"));
		Assert.Equal(found, Character.getQuizNum());
		Assert.True(player.GetComponent<AudioSource>().isPlaying);
		Assert.Null(GameObject.Find("quiz"));
		Assert.True(Shown(found));
		Load("Gym");
		// The new room's icons start inactive, so seeing them shown after the load proves the
		// count was carried over.
		Program.Room();
		Engine.Step();
		Assert.True(Shown(found));
	}

	[Fact]
	public void Job03_a_missing_inventory_icon_is_skipped()
	{
		// Only quiz0 exists here; the pickup must still count and must not fail on the icons that
		// are missing.
		GameObject player = Program.Room(icons: 1);
		Engine.Step();
		int found = Character.getQuizNum() + 1;
		Touch(player, Make("quiz", "quiz"));
		Assert.Equal(found, Character.getQuizNum());
		Assert.True(Shown(1));
	}

	static bool Shown(int icons)
	{
		// Capped at 6 to match the icons Program.Room makes by default.
		for (int i = 0; i < Math.Min(icons, 6); i++)
		{
			if (!GameObject.Find("inventoryHeader/Panel/quiz" + i).activeSelf)
			{
				return false;
			}
		}
		return true;
	}

	[Fact]
	public void Job04_escape_loads_the_menu_and_there_asks_to_quit()
	{
		Escape(() => Program.Room());
		Escape(() => Make("exit").AddComponent<exitScript>());
	}

	static void Escape(Action place)
	{
		// Runs once per placement, so each run starts from an empty engine and a cleared quit
		// flag.
		Engine.Reset();
		// Any scene other than the menu, so that the load to the menu can be seen.
		Load("Gym");
		place();
		Input.SetKeyUp("escape");
		Engine.Step();
		Assert.Equal("menu", Scene);
		Assert.False(Application.quitRequested);
		place();
		// Without an escape release, two frames in the menu must not ask to quit.
		Engine.Step(2);
		Assert.False(Application.quitRequested);
		Input.SetKeyUp("escape");
		Engine.Step();
		Assert.True(Application.quitRequested);
		Assert.Equal("menu", Scene);
	}

	[Fact]
	public void Job05_doors_load_the_next_scene()
	{
		Door<bedroomDoor>("teacherScene");
		Door<closetDoor>("Gym");
		Door<gymDoor>("closet2");
		Door<closet2>("artTeacher");
		Door<fingerPaint>("wackyHall");
		Door<mathRoom>("endRoom");
		Door<firstRoomDoor>("menu");
		Door<cowRoomDoor>("mathRoom");
	}

	static void Door<T>(string next) where T : MonoBehaviour, new()
	{
		// Each door gets its own empty engine, so a load left pending by the last door cannot show
		// up here.
		Engine.Reset();
		GameObject door = Make("door");
		door.AddComponent<T>();
		Engine.Step();
		Touch(door, Make("character", "Player"));
		Engine.Step();
		Assert.Equal(next, Scene);
	}

	[Fact]
	public void Job06_the_teachers_door_opens_after_600_frames()
	{
		GameObject door = Make("door");
		door.AddComponent<teachRoomDoor>();
		// After 599 frames a touch still does nothing, even through the 600th frame; only a touch
		// after that loads the next scene.
		Engine.Step(599);
		Touch(door, Program.Room());
		Engine.Step();
		Assert.Null(Scene);
		Touch(door, GameObject.Find("character"));
		Engine.Step();
		Assert.Equal("closet_scene", Scene);
	}

	[Fact]
	public void Job07_the_hall_wraps_the_player_and_lets_go_at_the_eleventh_crossing()
	{
		GameObject player = Make("character", "Player");
		sameRoomScript hall = player.AddComponent<sameRoomScript>();
		player.transform.position = new Vector3(3, 4, 0);
		Engine.Step();
		Touch(player, Make("left", "doorLeft"));
		// Traced from the asserts: each crossing moves the player to a fixed spot on the opposite
		// side and sets z to 13, keeping the other axis.
		Assert.Equal(new Vector3(1.1f, 4, 13), player.transform.position);
		Touch(player, Make("right", "doorRight"));
		Assert.Equal(new Vector3(0.4f, 4, 13), player.transform.position);
		Touch(player, Make("bottom", "doorBottom"));
		Assert.Equal(new Vector3(0.4f, 7.2f, 13), player.transform.position);
		GameObject top = Make("top", "doorTop");
		Touch(player, top);
		Assert.Equal(new Vector3(0.4f, -0.5f, 13), player.transform.position);
		// Four crossings above plus these six make ten, which the counter shows, and no load yet;
		// the eleventh crossing loads the cow room.
		for (int i = 0; i < 6; i++)
		{
			Touch(player, top);
		}
		Engine.Step();
		Assert.Null(Scene);
		Assert.Equal(10, hall.counter);
		Touch(player, top);
		Engine.Step();
		Assert.Equal("CowRoom", Scene);
	}

	[Fact]
	public void Job08_the_gym_slides_while_the_player_pushes_and_slides_back_at_the_return_box()
	{
		GameObject gym = Make("gym");
		gymEndless treadmill = gym.AddComponent<gymEndless>();
		GameObject floor = Make("floor", parent: gym);
		floor.AddComponent<Grid>();
		GameObject side = Make("sideDoor");
		GameObject box = Make("returnBox");
		box.transform.position = new Vector3(20, 0, 0);
		GameObject player = Make("character", "Player");
		GameObject quiz = Make("quiz", "quiz");
		quiz.transform.localScale = new Vector3(0, 0, 0);
		treadmill.player = player;
		treadmill.returnBox = box.AddComponent<BoxCollider2D>();
		player.AddComponent<BoxCollider2D>();
		treadmill.distance = 1;
		treadmill.offSet = 0.25f;
		Engine.Step();
		// A contact from anything but the player must leave the floor where it is.
		gym.SendMessage("OnCollisionStay2D", new Collision2D(Make("ball")));
		Assert.Equal(0, floor.transform.position.x);
		// Each player contact slides the floor and side door by -0.1: seven reach -0.7, the eighth
		// would reach -0.8 but the floor jumps forward by the distance of 1 to 0.2, and three more
		// bring it to -0.1.
		Push(7, -0.7f);
		Push(1, 0.2f);
		Push(3, -0.1f);
		// A frame with no contact leaves the floor at -0.1.
		Engine.Step();
		Assert.Equal(-0.1f, floor.transform.position.x, 4);
		Assert.Equal(0, quiz.transform.localScale.x);
		// The box sits at x 20 so the player at the origin is clear of it; moving the player onto
		// it makes one frame slide the floor to 0.05 and grow the hidden quiz to full scale.
		player.transform.position = box.transform.position;
		Engine.Step();
		Assert.Equal(0.05f, floor.transform.position.x, 4);
		Assert.Equal(0.05f, side.transform.position.x, 4);
		Assert.Equal(new Vector3(1, 1, 1), quiz.transform.localScale);
		Engine.Step(3);
		Assert.Equal(0.05f, floor.transform.position.x, 4);

		void Push(int contacts, float x)
		{
			for (int i = 0; i < contacts; i++)
			{
				gym.SendMessage("OnCollisionStay2D", new Collision2D(player));
			}
			Assert.Equal(x, floor.transform.position.x, 4);
			Assert.Equal(x, side.transform.position.x, 4);
		}
	}

	[Fact]
	public void Job09_cows_pick_a_random_velocity_every_timeWait_seconds()
	{
		GameObject cow = Make("cow");
		Rigidbody2D body = cow.AddComponent<Rigidbody2D>();
		cow.AddComponent<SpriteRenderer>();
		cowMove move = cow.AddComponent<cowMove>();
		move.speed = 2;
		move.timeWait = 0.25f;
		// A frame is 0.02 s, so 0.25 s is 12.5 frames; the checks at 10, 15, 25 and 30 frames sit
		// clear of each change.
		Engine.Step(10);
		Assert.Equal(new Vector2(0, 0), body.velocity);
		Engine.Step(5);
		Vector2 first = body.velocity;
		Assert.NotEqual(new Vector2(0, 0), first);
		Assert.InRange(first.x, -2, 2);
		Assert.InRange(first.y, -2, 2);
		Assert.Equal(first.x > 0 ? 1 : -1, cow.transform.localScale.x);
		Engine.Step(10);
		Assert.Equal(first, body.velocity);
		Engine.Step(5);
		Assert.NotEqual(first, body.velocity);
	}

	[Fact]
	public void Job10_the_long_arm_leaves_blood_and_sends_the_player_back()
	{
		// Resources.Add takes the prefab out of the scene, so the Find below can only match the
		// copy that Instantiate names with "(Clone)".
		Resources.Add("blood", Make("blood"));
		GameObject arm = Make("arm");
		arm.AddComponent<longArm>();
		GameObject player = Make("character", "Player");
		player.transform.position = new Vector3(2, 3, 13);
		Engine.Step();
		Touch(arm, player);
		// The blood lands where the player stood, and the player is sent to (-11, 0, 13).
		Assert.Equal(new Vector3(2, 3, 13), GameObject.Find("blood(Clone)").transform.position);
		Assert.Equal(new Vector3(-11, 0, 13), player.transform.position);
	}

	[Fact]
	public void Job11_sums_fall_from_frame_180()
	{
		GameObject math = Make("math");
		Make("text", parent: math).AddComponent<TextMesh>();
		Resources.Add("math", math);
		Make("generator").AddComponent<textGenerator>();
		// No sum before frame 180; from then one new copy each frame.
		Engine.Step(179);
		Assert.Null(GameObject.Find("math(Clone)"));
		for (int i = 0; i < 20; i++)
		{
			Engine.Step();
			GameObject copy = GameObject.Find("math(Clone)");
			Assert.InRange(copy.transform.position.x, -3, 5);
			Assert.Equal(1.78f, copy.transform.position.y);
			Assert.Equal(2.6f, copy.transform.position.z);
			string text = copy.GetComponentInChildren<TextMesh>().text;
			Assert.Matches(@"^[1-8] \+ [1-8] = \d+$", text);
			// Splitting "3 + 5 = 8" on spaces gives 3, +, 5, =, 8, so items 0, 2 and 4 are the two
			// terms and the result.
			string[] sum = text.Split(' ');
			Assert.Equal(int.Parse(sum[0]) + int.Parse(sum[2]), int.Parse(sum[4]));
			// Destroying each copy leaves the next Find to match only the copy from the next
			// frame.
			Object.Destroy(copy);
		}
	}

	[Fact]
	public void Job12_falling_text_is_counted()
	{
		GameObject player = Make("character", "Player");
		playerMathRoom room = player.AddComponent<playerMathRoom>();
		Touch(player, Make("sum", "fallingText"));
		Touch(player, Make("sum", "fallingText"));
		// A contact with itself, which is not tagged fallingText, must not count.
		Touch(player, player);
		Assert.Equal(2, room.counter);
	}

	[Theory]
	[InlineData(4, "failed", "endSceneBad")]
	[InlineData(5, "pass", "endSceneGood")]
	public void Job13_the_end_room_grades_the_quizzes(int quizzes, string verdict, string ending)
	{
		SetQuizzes(quizzes);
		Load("endRoom");
		Program.Room();
		Make("speech").AddComponent<endRoomSpeech>().timeToChange = 2;
		Engine.Step();
		Text text = GameObject.Find("inventoryHeader/mover/Text").GetComponent<Text>();
		Assert.Equal("You found : " + quizzes + " quizzes\n\n\n That means you " + verdict, text.text);
		// timeToChange of 2 s is 100 frames; after 100 steps the room is still shown, and the
		// ending appears on the 101st.
		Engine.Step(99);
		Assert.Equal("endRoom", Scene);
		Engine.Step();
		Assert.Equal(ending, Scene);
	}

	[Fact]
	public void Job14_the_ending_moves_on_to_the_credits()
	{
		Load("endSceneBad");
		Make("timer").AddComponent<jumpToCreditsAfterTime>().timeToChange = 0.25f;
		// 0.25 s is 12.5 frames: still the ending after 15 steps, the credits after 16.
		Engine.Step(15);
		Assert.Equal("endSceneBad", Scene);
		Engine.Step();
		Assert.Equal("credits", Scene);
	}

	[Fact]
	public void Job15_the_credits_return_to_the_menu_after_1200_frames_or_on_escape()
	{
		Load("credits");
		Make("credits").AddComponent<creditsTimer>();
		Engine.Step(1199);
		Assert.Equal("credits", Scene);
		Engine.Step();
		Assert.Equal("menu", Scene);
		Load("credits");
		Make("credits").AddComponent<creditsTimer>();
		Input.SetKeyUp("escape");
		Engine.Step();
		Assert.Equal("menu", Scene);
	}

	[Fact]
	public void Job16_the_music_plays_once_across_scenes_and_again_after_Upgraded()
	{
		// A first load of Upgraded with its own music object starts the test from music that has
		// been stopped.
		Load("Upgraded");
		Music("clearing");
		Engine.Step();
		Load("menu");
		AudioSource first = Music("first");
		Assert.True(first.isPlaying);
		Load("BedRoomScene");
		// The first music object outlives the load, and the copy made in the new scene stays
		// silent.
		Assert.Same(first.gameObject, GameObject.Find("first"));
		Assert.False(Music("second").isPlaying);
		Load("Upgraded");
		Engine.Step();
		// Upgraded stops the kept music, so the next menu starts a new one.
		Assert.False(first.isPlaying);
		Load("menu");
		Assert.True(Music("third").isPlaying);
	}

	static AudioSource Music(string name)
	{
		GameObject music = Make(name);
		AudioSource source = music.AddComponent<AudioSource>();
		music.AddComponent<musicScript>();
		return source;
	}

	[Fact]
	public void Job17_an_animation_event_plays_the_sound_once()
	{
		GameObject teacher = Make("teacher");
		AudioSource source = teacher.AddComponent<AudioSource>();
		teacher.AddComponent<soundsTrigger>().SoundToPlay = new AudioClip();
		teacher.SendMessage("playSound");
		Assert.Equal(1, source.oneShots);
	}

	[Fact]
	public void Job18_camera_filters_draw_each_frame_through_their_material()
	{
		Filter(Make("camera").AddComponent<cameraToRed>());
		// Clears the first camera so only the second draws in its frame.
		Engine.Reset();
		Filter(Make("camera").AddComponent<cameraScript>());
	}

	/// <summary>
	/// dynamic because the two filter classes share only the field names mat and intensity.
	/// </summary>
	static void Filter(dynamic camera)
	{
		Material mat = new Material();
		camera.mat = mat;
		camera.intensity = 0.5f;
		Engine.Step();
		Assert.Equal(0.5f, mat.GetFloat("_Intensity"));
		// Graphics.Blit records the material on the frame's screen texture, so this proves the
		// filter drew through it.
		Assert.Same(mat, Engine.screen.material);
	}

	[Fact]
	public void Contacts_from_others_change_nothing()
	{
		GameObject stranger = Make("cow");
		GameObject door = Make("door");
		door.AddComponent<cowRoomDoor>();
		Resources.Add("blood", Make("blood"));
		GameObject arm = Make("arm");
		arm.AddComponent<longArm>();
		playerMathRoom room = Make("counter").AddComponent<playerMathRoom>();
		GameObject player = Make("character", "Player");
		sameRoomScript hall = player.AddComponent<sameRoomScript>();
		Engine.Step();
		Touch(door, stranger);
		Touch(arm, stranger);
		Touch(room.gameObject, stranger);
		Touch(player, player);
		Engine.Step();
		Assert.Null(Scene);
		Assert.Null(GameObject.Find("blood(Clone)"));
		Assert.Equal(new Vector3(0, 0, 0), stranger.transform.position);
		Assert.Equal(0, room.counter);
		Assert.Equal(0, hall.counter);
		Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
	}

	[Fact]
	public void The_start_plays_from_the_menu_through_every_room_and_back()
	{
		// Runs the built program from the test output folder and captures what it prints.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "Example.dll") { RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory };
		using Process game = Process.Start(start);
		// Reading starts before the wait, so a full output pipe cannot stall the child while the
		// test waits.
		System.Threading.Tasks.Task<string> output = game.StandardOutput.ReadToEndAsync();
		if (!game.WaitForExit(60000))
		{
			game.Kill();
		}
		string[] shown = output.Result.Split('\n');
		string[] scenes = { "menu", "BedRoomScene", "teacherScene", "closet_scene", "Gym", "closet2", "artTeacher", "wackyHall",
			"CowRoom", "mathRoom", "endRoom", "endSceneBad", "credits", "menu", "menu" };
		// Splitting "== scene menu, quizzes found: 2" on spaces and commas puts the scene name at
		// index 2.
		Assert.Equal(scenes, shown.Where(line => line.StartsWith("== scene ")).Select(line => line.Split(' ', ',')[2]));
		// The end room text holds line breaks, so its parts arrive as separate lines; two quizzes,
		// from the bedroom and the gym, grade as failed.
		Assert.Contains("You found : 2 quizzes", shown);
		Assert.Contains(" That means you failed", shown);
		// The output ends with a newline, so the last element of the split is empty and the quit
		// message is second to last.
		Assert.Equal("== the game asked to quit", shown[^2]);
	}
}
