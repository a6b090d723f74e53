// Stand-in for the Unity engine: a point or direction in space.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public static readonly Vector3 up = new Vector3(0f, 1f, 0f);

		public static readonly Vector3 forward = new Vector3(0f, 0f, 1f);

		public static readonly Vector3 right = new Vector3(1f, 0f, 0f);

		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude
		{
			get
			{
				return (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z);
			}
		}

		public Vector3 normalized
		{
			get
			{
				// A zero vector gives NaN components in this stub, unlike Unity, which returns a
				// zero vector when the magnitude is very small.
				return this * (1f / this.magnitude);
			}
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}
}
