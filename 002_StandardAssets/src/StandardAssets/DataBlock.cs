using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	/// <summary>
	/// A UI block image with the shape data it is drawn from.
	/// </summary>
	public class DataBlock : Image {
		Transform parent;
		int index;
		float radius;
		float border;

		public DataBlock data;
		public bool transparentImage;

		public RectTransform rectTrans => this.rectTransform;

		// AddComponent and scene loading make components through a parameterless constructor.
		DataBlock () : this (null, 0, 0f, 0f) { }

		public DataBlock (Transform parent, int index, float radius, float border) {
			this.parent = parent;
			this.index = index;
			this.radius = radius;
			this.border = border;
		}
	}
}
