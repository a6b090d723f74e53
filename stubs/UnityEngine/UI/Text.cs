// Stand-in for the Unity engine: a UI text; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;
	}
}
