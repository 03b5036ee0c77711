/*
 * levelCount sizes Data.levelCompleted once, so changing it later does not resize that array.
 */
namespace StandardAssets {
	public static class GameConfig {
		public static int levelCount = 30;
	}
}
