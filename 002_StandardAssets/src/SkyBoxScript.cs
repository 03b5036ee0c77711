/*
 * A component with only an empty Start, so it changes nothing.
 */
using UnityEngine;

public class SkyBoxScript : MonoBehaviour {
    private void Start() {
    }
}
