// Stand-in for the Unity engine: an RGBA colour.
namespace UnityEngine
{
	/// <summary>
	/// Unity's Color also has Lerp and multiplication.
	/// </summary>
	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color operator +(Color x, Color y)
		{
			return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
		}

		public static Color operator -(Color x, Color y)
		{
			return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
		}
	}
}
