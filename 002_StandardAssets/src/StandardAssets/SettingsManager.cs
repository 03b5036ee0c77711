using UnityEngine;

namespace StandardAssets {
	/// <summary>
	/// Sound is the "sound" pref and haptics StaticData.vibration; 1 is on for both.
	/// </summary>
	public class SettingsManager {
		public static SettingsManager scr = new SettingsManager ();

		public void ChangeSound () {
			PlayerPrefs.SetInt ("sound", GetSound () ? 0 : 1);
		}

		public void ChangeHaptic () {
			StaticData.vibration = GetHaptic () ? 0 : 1;
		}

		public bool GetSound () {
			return PlayerPrefs.GetInt ("sound", 1) == 1;
		}

		public bool GetHaptic () {
			return StaticData.vibration == 1;
		}
	}
}
