/*
 * Shows only the mono bar when the configured colour design is Mono, and the inner and outer bars
 * otherwise; this is re-applied on start and on every Inspector edit.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public partial class LevelBarScript : MonoBehaviour
    {
        public GameObject mono, inner, outer;

        void Start()
        {
            Init();
        }
        void OnValidate()
        {
            Init();
        }
        void Init()
        {
            bool isMono = Config.DesignVersion.uiColorDesign == UIColorDesign.Mono;
            mono.SetActive(isMono);
            inner.SetActive(!isMono);
            outer.SetActive(!isMono);
        }
    }
}
