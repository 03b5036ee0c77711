/*
 * Keeps the Inspector-assigned icon in place on start and on every Inspector edit; the shadow
 * receives the icon only when a caller passes withShadow as true.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public class IconScript : MonoBehaviour
    {
        public UIIcon uiIcon;
        public UIShadow uiShadow;
        Image image;

        void Start()
        {
            Init(uiIcon);
        }
        void OnValidate()
        {
            Init(uiIcon);
        }
        public void Init(UIIcon uiIcon, bool withShadow = false)
        {
            this.uiIcon = uiIcon;

            if (withShadow)
                uiShadow.Init(uiIcon);
        }
    }
}
