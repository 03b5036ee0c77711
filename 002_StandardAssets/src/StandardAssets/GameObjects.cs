using UnityEngine;

namespace StandardAssets {
	/// <summary>
	/// The level HUD (set by CanvasChecker) and the end bar (set by the end bar when it wakes).
	/// </summary>
	public static class GameObjects {
		public static GameObject levelInterface;
		public static GameObject endBar;
	}
}
