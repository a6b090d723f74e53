// Stand-in for the Unity engine: Engine moves its object by velocity each frame.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}
}
