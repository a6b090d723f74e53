// Stand-in for the Unity engine: plays no sound, but remembers each clip played.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			this.played.Add(clip);
		}
	}
}
