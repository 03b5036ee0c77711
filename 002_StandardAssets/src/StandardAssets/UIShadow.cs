using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	/// <summary>
	/// A text with its shadow text at child 0, or the shadow image of an icon.
	/// </summary>
	public class UIShadow : MonoBehaviour {
		public void Init (UIColors text, UIColors shadow) {
			GetComponent<Text> ().color = text.GetColor ();
			transform.GetChild (0).GetComponent<Text> ().color = shadow.GetColor ();
		}

		public void Init (UIIcon icon) {
			GetComponent<Image> ().sprite = Resources.scr.GetIcon (icon);
			gameObject.SetActive (true);
		}
	}
}
