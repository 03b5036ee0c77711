/*
 * Serializable set of fourteen named colour swatches: blue, orange, green, purple and indigo each
 * come with a lighter partner, and marine, cream, lightblue and yellow stand alone. Each swatch
 * wraps one Color so the inspector can edit every entry on its own. The defaults here are only
 * initial values, and any serialized data for the field replaces them.
 */
using UnityEngine;

namespace StandardAssets {
	/// <summary>
	/// Sky colours, top and lighter bottom of each UIGradient sky.
	/// </summary>
	[System.Serializable]
	public class BackgroundColor {
		/// <summary>
		/// Color(r, g, b) takes each channel in the range 0 to 1 and sets alpha to 1, so every
		/// swatch is opaque.
		/// </summary>
		public Swatch blue = new Swatch { color = new Color (.20f, .50f, .90f) };
		public Swatch lighterblue = new Swatch { color = new Color (.55f, .80f, 1f) };
		public Swatch orange = new Swatch { color = new Color (1f, .55f, .20f) };
		public Swatch lighterorange = new Swatch { color = new Color (1f, .80f, .55f) };
		public Swatch green = new Swatch { color = new Color (.30f, .75f, .35f) };
		public Swatch lightergreen = new Swatch { color = new Color (.65f, .92f, .60f) };
		public Swatch purple = new Swatch { color = new Color (.50f, .30f, .80f) };
		public Swatch lighterpurple = new Swatch { color = new Color (.78f, .62f, .95f) };
		public Swatch indigo = new Swatch { color = new Color (.25f, .20f, .60f) };
		public Swatch lighterindigo = new Swatch { color = new Color (.50f, .45f, .85f) };
		public Swatch marine = new Swatch { color = new Color (.05f, .10f, .30f) };
		public Swatch cream = new Swatch { color = new Color (1f, .95f, .82f) };
		public Swatch lightblue = new Swatch { color = new Color (.60f, .85f, 1f) };
		public Swatch yellow = new Swatch { color = new Color (1f, .90f, .45f) };

		[System.Serializable]
		public class Swatch {
			public Color color;
		}
	}
}
