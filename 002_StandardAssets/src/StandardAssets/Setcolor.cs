/*
 * Colours sets of UI images in the editor from one palette group, updating whenever inspector
 * values change. Background and front take the group's first colour, back the second, and icon and
 * gloss the third. It does nothing in play mode.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	public class SetColor : MonoBehaviour {
		//INSTANT UPDATE: This script let you control the color of the objects loaded by this script:

		[Tooltip ("Select Block\n\n0 : First Color\n1 : Second Color\n2 : Third Color\n\nSame colors are found in components near by.")]
		public UIColors color;

		//Design Object

		[Space]
		public UnityEngine.UI.Image[] background;
		public UnityEngine.UI.Image[] back;
		public UnityEngine.UI.Image[] front;
		public UnityEngine.UI.Image[] icon;
		public UnityEngine.UI.Image[] gloss;

		//Private Variables --------
		Color[] colors;

		//Starter --------
		void Awake () {
			// In play mode nothing is recoloured, so runtime colours set elsewhere stay.
			if (Application.isPlaying)
				return;

			OnValidate ();
		}
		void OnValidate () {
			if (!Application.isPlaying)
				Init ();
		}
		void Init () {
			SetColors ();
		}

		public void SetColors () {
			SetColors (color);
		}

		/// <summary>
		/// The palette group is kept in the colors field so that SetColorOfArray can index into it.
		/// </summary>
		public void SetColors (UIColors color) {
			colors = Resources.GetColors (color);

			SetColorOfArray (ref background, 0);
			SetColorOfArray (ref back, 1);
			SetColorOfArray (ref front, 0);
			SetColorOfArray (ref icon, 2);
			SetColorOfArray (ref gloss, 2);
		}

		void SetColorOfArray (ref Image[] array, int index) {
			foreach (var item in array) {
				item.color = colors[index];
			}
		}

	}
}
