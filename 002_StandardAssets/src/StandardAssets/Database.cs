/*
 * SaveAll forwards to PlayerPrefs.Save, so every pref set so far is persisted.
 */
using UnityEngine;

namespace StandardAssets {
	public static class Database {
		public static void SaveAll () {
			PlayerPrefs.Save ();
		}
	}
}
