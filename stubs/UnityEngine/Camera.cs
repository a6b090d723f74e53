// Stand-in for the Unity engine: a camera; nothing is rendered.
namespace UnityEngine
{
	public class Camera : Component
	{
	}
}
