/*
 * Copies GameSettings.version into the sibling Text each time the object is enabled and after
 * every Inspector edit.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public partial class VersionsText : MonoBehaviour
    {
        void OnValidate()
        {
            Init();
        }
        void OnEnable()
        {
            Init();
        }
        void Init()
        {
            GetComponent<Text>().text = GameSettings.version;
        }
    }
}
