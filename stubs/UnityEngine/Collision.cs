// Stand-in for the Unity engine: what OnCollisionEnter is told of the other object.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject;

		public ContactPoint[] contacts;

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}
	}
}
