// Stand-in for the Unity engine: a part of a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}

		public string tag
		{
			get
			{
				return this.gameObject.tag;
			}
		}

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}
	}
}
