// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: UI text and tilemaps.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.Tilemaps
{
	public class Tilemap : Component
	{
	}
}
