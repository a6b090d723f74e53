// Stand-in for the Unity engine: world position and rotation; children are kept for GetChild and active state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		/// <summary>
		/// Moving the parent leaves its children in place here; in Unity they move with it.
		/// </summary>
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Transform parent
		{
			get
			{
				return this.parentTransform;
			}
			set
			{
				this.parentTransform?.children.Remove(this);
				this.parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 forward
		{
			get
			{
				return this.rotation * Vector3.forward;
			}
		}

		public Transform GetChild(int index)
		{
			return this.children[index];
		}

		public void LookAt(Transform target)
		{
			this.LookAt(target.position, Vector3.up);
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			this.rotation = Quaternion.LookRotation(worldPosition - this.position, worldUp);
		}
	}
}
