using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	public class ButtonScript : MonoBehaviour {
		public Button button;
		public RectTransform rect;
		public bool buttonOn;
		public float scaling = 1f;
		public bool onIcon;
		
		/// <summary>
		/// Awake covers play mode and OnValidate covers edits, so both share Init.
		/// </summary>
		void Awake () {
			Init();
		}

		void OnValidate () {
			Init();
		}

		void Init () {
			if (rect == null)
				rect = GetComponent<RectTransform> ();
			button.Init (this);
		}

		/// <summary>
		/// Sets the on state and redraws the button with the button shape.
		/// </summary>
		public void Activate (bool on) {
			buttonOn = on;
			button.SetCorners (Resources.scr.GetShape (UIType.Button));
		}
	}
}
