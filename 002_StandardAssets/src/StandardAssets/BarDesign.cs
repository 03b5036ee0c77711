/*
 * Routes inspector validation and Start through Init to the same SetCorner step.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	public class BarDesign : MonoBehaviour {
		void OnValidate () {
			Init();
		}

		void Start () {
			Init();
		}

		void Init () {
			SetCorner();
		}

		void SetCorner () {
		}
	}
}
