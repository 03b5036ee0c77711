/*
 * Declares OnValidate and OnEnable handlers, neither of which has a body.
 */
using UnityEngine;

namespace StandardAssets {
	public class CoinBar : MonoBehaviour {
		void OnValidate () {
		}

		void OnEnable () {
		}
	}
}
