// Stand-in for the Unity engine: game time; Engine advances it by 1/60 s a frame, scaled by timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;

		public static float timeScale = 1f;

		public static float time;
	}
}
