/*
 * A component whose Awake also runs in edit mode, since it is marked ExecuteInEditMode, but whose
 * Awake body is empty.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FixMobileDepth : MonoBehaviour {
    private void Awake() {
    }
}
