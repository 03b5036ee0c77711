/*
 * Shows one of two objects for a stage marker, stageON when the stage is current and stageOFF
 * otherwise.
 */
using UnityEngine;

namespace StandardAssets {
	public class StagePointScript : MonoBehaviour {
		//Public Variables:
		public GameObject stageON;
		public GameObject stageOFF;

		//Events:
		public void ChangeStagePoint (bool turnOn) {
			// The two objects are always set opposite to each other.
			stageON.SetActive (turnOn);
			stageOFF.SetActive (!turnOn);
		}

		//Starts:
		void OnValidate () {
			if (Application.isPlaying)
				return;
			Init ();
		}

		void Awake () {
			Init ();
		}
		void Init () {
			SetDesign ();
		}
		void SetDesign () {
		}
	}
}
