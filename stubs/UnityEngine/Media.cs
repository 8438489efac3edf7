// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: animation, sound, text
// and drawing, which render nothing and play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Component
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			return integers.TryGetValue(name, out int value) ? value : 0;
		}
	}

	public class SpriteRenderer : Component
	{
	}

	public class Grid : Component
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool playOnAwake = true;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// How many one-shots were played, for the host to see.
		/// </summary>
		public int oneShots { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots++;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}

		public float GetFloat(string name)
		{
			return floats.TryGetValue(name, out float value) ? value : 0;
		}
	}

	public class RenderTexture : Object
	{
		/// <summary>
		/// The material the texture was last drawn through, for the host to see.
		/// </summary>
		public Material material { get; internal set; }
	}

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat)
		{
			dest.material = mat;
		}
	}

	public class ExecuteInEditModeAttribute : System.Attribute
	{
	}
}
