// Stand-in for the Unity engine: every collider is a sphere of this radius around its object.
namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;
	}
}
