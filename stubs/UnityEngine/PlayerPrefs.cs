// Stand-in for the Unity engine: saved settings, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.ints[key] = value;
		}

		public static int GetInt(string key)
		{
			return PlayerPrefs.ints.GetValueOrDefault(key);
		}
	}
}
