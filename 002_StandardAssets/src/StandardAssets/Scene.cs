using UnityEngine;

namespace StandardAssets {
	/// <summary>
	/// The UI panels of the game; one is current at a time.
	/// </summary>
	public class Scene {
		public static Scene settings = new Scene ();
		public static Scene menu = new Scene ();
		public static Scene game = new Scene ();
		public static Scene shop = new Scene ();
		public static Scene worldMap = new Scene ();

		public static bool hasWon;
		public static Panels scr;

		/// <summary>
		/// The scene whose panel shows, overlays before the scenes under them, so a panel that
		/// is shown directly becomes current too; none without panels.
		/// </summary>
		public static Scene current =>
			scr == null ? null : System.Array.Find (new[] { settings, shop, worldMap, menu, game }, s => Panel (s) != null && Panel (s).activeInHierarchy);

		/// <summary>
		/// Hides the current panel and shows the panel of scene; the transition is not animated.
		/// </summary>
		public static void ChangeScene (Scene scene, Transition transition) {
			if (current != null)
				Panel (current).SetActive (false);
			Panel (scene).SetActive (true);
		}

		static GameObject Panel (Scene s) {
			return s == settings ? scr.settings :
				s == menu ? scr.menu :
				s == game ? scr.game :
				s == shop ? scr.shop :
				scr.worldMap;
		}

		public class Panels : MonoBehaviour {
			public GameObject settings;
			public GameObject menu;
			public GameObject game;
			public GameObject shop;
			public GameObject worldMap;

			void Awake () {
				Scene.scr = this;
			}
		}
	}
}
