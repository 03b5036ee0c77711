/*
 * Each property reads or writes its own PlayerPrefs key on every access and caches nothing, so a
 * get returns the last value set in this session. Keys that were never set read as 0, apart from
 * vibration, so noAds starts false. maxInterstitial is a plain static field, kept only in memory
 * and reset on each launch.
 */
using UnityEngine;

namespace StandardAssets {
	/// <summary>
	/// Saved game data, kept in PlayerPrefs; Database.SaveAll writes it to disk.
	/// </summary>
	public static class StaticData {
		public static bool noAds {
			get => PlayerPrefs.GetInt ("noAds") == 1;
			set => PlayerPrefs.SetInt ("noAds", value ? 1 : 0);
		}
		public static int play {
			get => PlayerPrefs.GetInt ("play");
			set => PlayerPrefs.SetInt ("play", value);
		}
		// 1 = haptics on, the default.
		public static int vibration {
			get => PlayerPrefs.GetInt ("vibration", 1);
			set => PlayerPrefs.SetInt ("vibration", value);
		}
		public static int max {
			get => PlayerPrefs.GetInt ("max");
			set => PlayerPrefs.SetInt ("max", value);
		}
		public static int language {
			get => PlayerPrefs.GetInt ("language");
			set => PlayerPrefs.SetInt ("language", value);
		}
		public static int distanceRecord {
			get => PlayerPrefs.GetInt ("distanceRecord");
			set => PlayerPrefs.SetInt ("distanceRecord", value);
		}
		public static bool maxInterstitial;
	}
}
