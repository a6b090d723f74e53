// Stand-in for the Unity engine: an object of the scene, with its tag, active state and components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool activeSelf = true;

		public Transform transform;

		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject
		{
			get
			{
				return this;
			}
		}

		public bool activeInHierarchy
		{
			get
			{
				return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);
			}
		}

		/// <summary>
		/// Only sets the flag; Unity also sends OnEnable and OnDisable to the scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in this.components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag gives null here; Unity throws.
			return Engine.objects.Find((GameObject go) => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return GameObject.FindWithTag(tag);
		}
	}
}
