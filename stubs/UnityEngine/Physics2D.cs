// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: 2D physics, with no
// simulation; the host delivers contacts as the physics would.
namespace UnityEngine
{
	public class Collider2D : Component
	{
		public Vector2 offset;
		internal virtual Vector2 extent => new Vector2(0, 0);

		/// <summary>
		/// Whether the boxes around the two transforms' positions overlap.
		/// </summary>
		public bool IsTouching(Collider2D collider)
		{
			Vector3 a = transform.position, b = collider.transform.position;
			return Mathf.Abs(a.x + offset.x - b.x - collider.offset.x) <= (extent.x + collider.extent.x) / 2
				&& Mathf.Abs(a.y + offset.y - b.y - collider.offset.y) <= (extent.y + collider.extent.y) / 2;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 extent => size;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }

		public Collision2D(GameObject other)
		{
			gameObject = other;
		}
	}

	/// <summary>
	/// Keeps its velocity; it moves nothing.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}
}
