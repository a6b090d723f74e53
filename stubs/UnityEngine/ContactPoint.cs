// Stand-in for the Unity engine: where two colliders touch.
namespace UnityEngine
{
	public struct ContactPoint
	{
		public Vector3 point;
	}
}
