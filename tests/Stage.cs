using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in engine holds one static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Lays out objects as a scene would hold them, on an emptied stand-in engine for each test.
/// </summary>
public abstract class Stage
{
	protected Stage()
	{
		Engine.Reset();
	}

	protected static string Scene => SceneManager.GetActiveScene().name;

	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Engine.Step();
	}

	protected static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.SetParent(parent?.transform);
		return made;
	}

	/// <summary>
	/// A contact as the physics delivers it: the target's scripts get the other's collider.
	/// </summary>
	protected static void Touch(GameObject target, GameObject other)
	{
		target.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>() ?? other.AddComponent<BoxCollider2D>());
	}

	protected static void SetQuizzes(int count)
	{
		typeof(Character).GetField("quizzesfound", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, count);
	}
}
