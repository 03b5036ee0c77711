namespace StandardAssets {
	/// <summary>
	/// Level progress: the current level and 1 for each completed one.
	/// </summary>
	public static class Data {
		public static int level;
		public static int[] levelCompleted = new int[GameConfig.levelCount];
	}
}
