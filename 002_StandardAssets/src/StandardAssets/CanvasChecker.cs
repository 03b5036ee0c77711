/*
 * Fills named UI slots by matching the ending of each listed canvas's name and of its direct
 * children's names, and a later match overwrites an earlier one. The level slot is then copied to
 * GameObjects.levelInterface.
 */
using UnityEngine;

namespace StandardAssets {
	public class CanvasChecker : MonoBehaviour {
		// - Canvas -

		// Singleton
		public static CanvasChecker scr;

		public GameObject[] canvases;
		[HideInInspector] public GameObject menu;
		[HideInInspector] public GameObject settings;
		[HideInInspector] public GameObject game;
		[HideInInspector] public GameObject level;
		[HideInInspector] public GameObject coins;
		[HideInInspector] public GameObject shop;
		[HideInInspector] public GameObject map;
		
		void Awake () {
			CheckObjects();
			// Set after CheckObjects, so scr is only assigned once the slots are filled.
			scr = this;
		}
		void CheckObjects () {
			foreach(GameObject canvas in canvases) {
				
				CheckCanvas(canvas);
				
				// Runs after CheckCanvas on the canvas itself, so a child whose name has the same
				// ending replaces its parent in that slot.
				GetChildren(canvas.transform);

			}
			GameObjects.levelInterface = level;

		}
		
		// get parent to get all the children
		void GetChildren(Transform parent) {
			foreach (Transform xform in parent) {
				CheckCanvas (xform.gameObject);
			}
		}
		
		void CheckCanvas (GameObject canvas) {
			if (canvas.name.EndsWith("Menu")) {
				menu = canvas;
				return;
			}
			if (canvas.name.EndsWith("Settings")) {
				settings = canvas;
				return;
			}
			if (canvas.name.EndsWith("Game")) {
				game = canvas;
				return;
			}
			if (canvas.name.EndsWith("Level")) {
				level = canvas;
				return;
			}
			if (canvas.name.EndsWith("Coins")) {
				coins = canvas;
				return;
			}
			if (canvas.name.EndsWith("Shop")) {
				shop = canvas;
			}
			if (canvas.name.EndsWith("Map")) {
				map = canvas;
				return;
			}
			
		}
	}
}
