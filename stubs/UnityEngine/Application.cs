// Stand-in for the Unity engine: scene loading; the scene named is built at the end of the frame.
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}
	}
}
