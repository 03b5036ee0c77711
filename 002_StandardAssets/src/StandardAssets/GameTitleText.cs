/*
 * Calls Init when enabled; Init and OnValidate have empty bodies, so enabling changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
    public class GameTitleText : MonoBehaviour
    {
        private void OnEnable ()
        {
            Init();
        }

        private void OnValidate ()
        {
            
        }

        private void Init ()
        {
            
        }

    }
}
