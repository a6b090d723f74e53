// Stand-in for the Unity engine: a coroutine yields it to wait that many seconds of game time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
