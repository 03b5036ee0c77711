using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	public class ButtonScript : MonoBehaviour {
		public Button button;
		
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
		}
	}
}
