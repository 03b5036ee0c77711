/*
 * Sends both enabling and inspector validation through Init to SetCanvasScaling, and the
 * CanvasType enum lists the kinds of canvas a setup can be tagged with.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	public class CanvasSetup : MonoBehaviour {
		public bool ownCamera;
		public CanvasType canvasType;

		void OnEnable () {
			Init();
		}

		void OnValidate () {
			Init();
		}

		void Init () {
			SetCanvasScaling();
		}

		void SetCanvasScaling () {
		}

		public enum CanvasType {
			Background,
			Door,
			Cage,
			Curtain,
			FrontScene,
			Game,
			Coins,
			Pause,
			Level,
			Settings,
			Cutscene,
			Shop,
			Menu,
			End,
			Map
		}
	}
}
