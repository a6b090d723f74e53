// Stand-in for the Unity engine: animates nothing, but remembers the state played.
namespace UnityEngine
{
	public class Animator : Component
	{
		public string state;

		public void Play(string stateName)
		{
			this.state = stateName;
		}
	}
}
