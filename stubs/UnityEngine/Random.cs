// Stand-in for the Unity engine: random numbers.
namespace UnityEngine
{
	public static class Random
	{
		private static System.Random random = new System.Random();

		/// <summary>
		/// An int from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return Random.random.Next(min, max);
		}
	}
}
