using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	public class SettingsScript : MonoBehaviour {

		//------------------------------------------------------------------------------------
		// Public Variables:
		//------------------------------------------------------------------------------------
		public Version valtaro;
		public Version lion;
		public Version telbetor;
		public Version voodoo;

		//------------------------------------------------------------------------------------
		// Public Enums:
		//------------------------------------------------------------------------------------
		public enum Option {
			Sound,
			Haptic,
			PrivacyPolicy,

		}

		//------------------------------------------------------------------------------------
		// Public Startup Methods:
		//------------------------------------------------------------------------------------
		void OnValidate () {
			if (Application.isPlaying)
				return;
			SetVersion ();
		}
		void OnEnable () {
			SetVersion ();
		}

		/// <summary>
		/// The valtaro panel is always shown and telbetor hidden, whichever version fields are set.
		/// </summary>
		void SetVersion () {
			valtaro.settings.SetActive (true);
			telbetor.settings.SetActive (false);

		}

		//------------------------------------------------------------------------------------
		// Events:
		//------------------------------------------------------------------------------------
		public void ChangeOption (int optionIndex) {
			// The index is cast without any range check; values outside the enum fall to the
			// default case, and buttons still refresh.
			Option option = (Option) optionIndex;

			switch (option) {
				case Option.Sound:
					SettingsManager.scr.ChangeSound ();
					break;
				case Option.Haptic:
					SettingsManager.scr.ChangeHaptic ();
					break;
				case Option.PrivacyPolicy:
					// The policy page depends on which panel is active: lion first, then telbetor,
					// and otherwise the third page.
					var url = lion.settings.activeSelf ?
						"https://privacy-one.example/policy" :
						telbetor.settings.activeSelf ?
							"https://privacy-two.example/policy" :
							"https://privacy-three.example/policy";

					Application.OpenURL (url);
					break;
				default:
					break;
			}

			// Buttons are redrawn after every option so they match the stored sound and vibration
			// state.
			RefreshButtons ();
		}

		//------------------------------------------------------------------------------------
		// Private Methods:
		//------------------------------------------------------------------------------------
		void RefreshButtons () {
			// Only the valtaro and telbetor panels are refreshed; if neither is active nothing
			// changes.
			if (valtaro.settings.activeSelf) {
				valtaro.soundButton.Activate (SettingsManager.scr.GetSound ());
				valtaro.hapticButton.Activate (SettingsManager.scr.GetHaptic ());
			} else if (telbetor.settings.activeSelf) {
				telbetor.soundButton.Activate (SettingsManager.scr.GetSound ());
				telbetor.hapticButton.Activate (SettingsManager.scr.GetHaptic ());
			}
		}

		//------------------------------------------------------------------------------------
		// Nested Public Classes:
		//------------------------------------------------------------------------------------
		[System.Serializable]
		public class Version {
			public GameObject settings;

			[Space]
			public ButtonScript soundButton;
			public ButtonScript hapticButton;
		}

		//------------------------------------------------------------------------------------

	}
}
