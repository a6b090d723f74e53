// Stand-in for the Unity engine: the scene's lighting settings; nothing is rendered.
namespace UnityEngine
{
	public static class RenderSettings
	{
		public static Color ambientLight;
	}
}
