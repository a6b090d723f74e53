// Stand-in for the Unity engine: a script; Engine sends it its messages, coroutines and invokes.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time, 0f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Invoke(this, methodName, time, repeatRate);
		}
	}
}
