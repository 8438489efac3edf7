// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: the frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// The host's side: one scene of objects, frames of 0.02 s of game time, coroutines and scene loads.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		static int frame;
		internal static double time => frame * 0.02;
		/// <summary>
		/// The texture the last frame was drawn into.
		/// </summary>
		public static RenderTexture screen { get; private set; }

		public static void Step(int frames = 1)
		{
			for (int f = 0; f < frames; f++)
			{
				frame++;
				Input.NextFrame();
				foreach (MonoBehaviour b in Live())
				{
					if (!b.started && b.gameObject.live)
					{
						b.started = true;
						b.Call("Start");
					}
				}
				Send("FixedUpdate");
				Send("Update");
				foreach (Coroutine c in routines.ToList())
				{
					if (c.owner.gameObject.destroyed)
					{
						routines.Remove(c);
					}
					else if (c.owner.gameObject.live && time >= c.wake - 1e-6)
					{
						c.Next();
					}
				}
				screen = new RenderTexture();
				Send("OnRenderImage", new RenderTexture(), screen);
				SceneManager.Apply();
			}
		}

		/// <summary>
		/// Empties the scene, input, time, resources and any pending load; the scripts' own static fields stay.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			frame = 0;
			screen = null;
			Input.axes.Clear();
			Input.pending.Clear();
			Input.up.Clear();
			Resources.assets.Clear();
			SceneManager.active = default;
			SceneManager.pending = null;
			Application.quitRequested = false;
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Send(string method, params object[] args)
		{
			foreach (MonoBehaviour b in Live())
			{
				if (b.started && b.gameObject.live)
				{
					b.Call(method, args);
				}
			}
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wake;

		internal void Next()
		{
			if (!routine.MoveNext())
			{
				Engine.routines.Remove(this);
				return;
			}
			wake = Engine.time + (routine.Current is WaitForSeconds w ? w.seconds : 0);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
