/*
 * Holds one mutable static version string that any code can read.
 */
namespace StandardAssets {
	public static class GameSettings {
		public static string version = "1.0";
	}
}
