// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: scenes, which are not
// written; the host lays out a scene's objects when it is told that the scene has loaded.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		internal static Scene active;
		internal static string pending;
		public static event Action<Scene> sceneLoaded;

		/// <summary>
		/// The load is applied when the frame ends.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return active;
		}

		internal static void Apply()
		{
			if (pending == null)
			{
				return;
			}
			foreach (GameObject o in Engine.objects.Where(o => o.transform.parent == null && !o.kept).ToList())
			{
				Object.Destroy(o);
			}
			active = new Scene { name = pending };
			pending = null;
			sceneLoaded?.Invoke(active);
		}
	}
}
