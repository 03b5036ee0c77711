/*
 * Builds and advances a row of stage markers. Awake picks which marker prefab to use from the
 * layout and game mode, Initialize creates one marker per stage and lights the first, and
 * ActivateNextStage moves the lit marker along one step per call.
 */
using UnityEngine;
using System.Collections.Generic;

namespace StandardAssets {
	public class StageScript : MonoBehaviour {
		//Public Components:
		public static StageScript scr;

		[HideInInspector]
		public GameObject stagePoint;
		public GameObject stagePointB;
		public GameObject stagePointK;
		public GameObject stagePointL;
		public GameObject stagePointV;




		Transform parent;
		[HideInInspector]
		public List<StagePointScript> stagePointScripts;
		[HideInInspector]
		public int currentStage;

		//Starter:
		void Awake () {
			SetDesign ();
		}

		void SetDesign () {
			var topTransform = transform.GetChild (0);
			// A top child rotated by anything other than a multiple of 180 degrees counts as
			// telbetor and is scaled to the screen relative to 1080 by 1920.
			bool isTelbetor = topTransform.localEulerAngles.z % 180 != 0;

			if (isTelbetor)
				topTransform.localScale = new Vector3 (Screen.width / 1080f, Screen.height / 1920f, 1);

			// Non-telbetor layouts use stagePointB; telbetor uses stagePointV in voodoo mode and
			// stagePointK otherwise.
			stagePoint = !isTelbetor ? stagePointB : GameManager.scr.isVoodoo ? stagePointV : stagePointK;
		}

		//Events:
		public void Initialize (int stages) {
			for (int i = 0; i < stages; i++) {
				var obj = Object.Instantiate (stagePoint);
				if (parent == null) {
					parent = obj.transform.parent;
				}

				obj.transform.localScale = new Vector3 (1f, 1f, 1);

				float xCenter = (stages / 2) + (stages % 2 == 1 ? 0f : -0.5f);
				float xMoveAmount = .18f / 2;

				if (!GameManager.scr.IsTelbetor ()) {
					obj.transform.localPosition = new Vector3 ((i - xCenter) * xMoveAmount, 980 / 1920f, 1);
				}

				stagePointScripts.Add (obj.GetComponent<StagePointScript> ());
			}

			if (stagePointScripts.Count > 0)
				stagePointScripts[0].ChangeStagePoint (true);
		}


		/// <summary>
		/// Turns off the current marker and lights the next; after the last one, the last marker
		/// goes off and later calls do nothing.
		/// </summary>
		public void ActivateNextStage () {
			if (currentStage < stagePointScripts.Count) {
				stagePointScripts[currentStage].ChangeStagePoint (false);
				currentStage++;
				if (currentStage < stagePointScripts.Count) {
					stagePointScripts[currentStage].ChangeStagePoint (true);
				}
			}
		}

	}
}
