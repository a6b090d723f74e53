// Stand-in for the Unity engine: the base of engine objects, with Instantiate and Destroy.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)(Object)Object.Copy(original as GameObject, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			Object.Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.Later(obj as GameObject, t);
		}

		private static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.SetActive(original.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in original.components)
			{
				if (component is Transform)
				{
					continue;
				}
				// A shallow copy: fields pointing into the original keep pointing there, while
				// Unity points them at the copies.
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
				{
					script.started = false;
				}
				copy.components.Add(clone);
			}
			foreach (Transform child in original.transform.children)
			{
				Object.Copy(child.gameObject, position + (child.position - original.transform.position), child.rotation).transform.parent = copy.transform;
			}
			return copy;
		}
	}
}
