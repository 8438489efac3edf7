// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: input, the application
// and resources, each fed by the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<string> pending = new HashSet<string>(), up = new HashSet<string>();

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		public static bool GetKeyUp(string name)
		{
			return up.Contains(name);
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		/// <summary>
		/// The key counts as released in the next frame only.
		/// </summary>
		public static void SetKeyUp(string name)
		{
			pending.Add(name);
		}

		internal static void NextFrame()
		{
			up = pending;
			pending = new HashSet<string>();
		}
	}

	public static class Application
	{
		/// <summary>
		/// Whether the scripts asked to quit, for the host to see; the process goes on.
		/// </summary>
		public static bool quitRequested { get; internal set; }

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path, System.Type systemTypeInstance)
		{
			return assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		/// <summary>
		/// Adds an asset under that path; a prefab is an asset, not a part of the scene.
		/// </summary>
		public static void Add(string path, Object asset)
		{
			assets[path] = asset;
			foreach (GameObject o in (asset as GameObject)?.Hierarchy() ?? new GameObject[0])
			{
				Engine.objects.Remove(o);
			}
		}
	}
}
