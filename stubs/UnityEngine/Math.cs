// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: vectors and numbers.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public static class Mathf
	{
		public static float Abs(float f) => System.Math.Abs(f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>
		/// In [0, 1).
		/// </summary>
		public static float value => random.NextSingle();
		/// <summary>
		/// In [min, max): max is excluded.
		/// </summary>
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (max - min) * value;
	}
}
