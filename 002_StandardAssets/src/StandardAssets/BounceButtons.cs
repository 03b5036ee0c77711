using UnityEngine;
using UnityEngine.Events;

namespace StandardAssets {
	public class BounceButtons : MonoBehaviour {
		public UnityEvent unityEvent = new UnityEvent ();

		/// <summary>
		/// Scales up to 1.1 and back, then invokes unityEvent.
		/// </summary>
		public void StartBounce () {
			LeanTween.scale (gameObject, Vector3.one * 1.1f, 0.1f).setOnComplete (() => {
				LeanTween.scale (gameObject, Vector3.one, 0.1f).setOnComplete (() => unityEvent.Invoke ());
			});
		}
	}
}
