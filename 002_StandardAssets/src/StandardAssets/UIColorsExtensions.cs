using UnityEngine;

namespace StandardAssets {
	public static class UIColorsExtensions {
		/// <summary>
		/// white and darkGray are fixed colours; a palette row gives its first colour.
		/// </summary>
		public static Color GetColor (this UIColors color) {
			switch (color) {
				case UIColors.white:
					return Color.white;
				case UIColors.darkGray:
					return new Color (.2784314f, .2784314f, .2784314f);
				default:
					return Resources.GetColors (color)[0];
			}
		}
	}
}
