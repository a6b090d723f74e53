// Stand-in for the Unity engine: a UI image; nothing is drawn, fillAmount is kept in 0..1.
using System;

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color = new Color(1f, 1f, 1f, 1f);

		private float fill = 1f;

		public float fillAmount
		{
			get
			{
				return this.fill;
			}
			set
			{
				this.fill = Math.Clamp(value, 0f, 1f);
			}
		}
	}
}
