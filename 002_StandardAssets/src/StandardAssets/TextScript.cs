/*
 * Colours a text shadow by whether the current level is completed. When levelCompleted holds 1, it
 * passes white and then dark gray to the shadow, and the reverse order otherwise. This runs on
 * start and on every Inspector edit.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public class TextScript : MonoBehaviour
    {
        public UIShadow textShadow;
        Text text;

        void Start()
        {
            Init();
        }
        void OnValidate()
        {
            Init();
        }
        void Init(bool withShadow = false)
        {
            // Data.level has to be a valid index into levelCompleted.
            if (Data.levelCompleted[Data.level] == 1)
                textShadow.Init(UIColors.white, UIColors.darkGray);
            else
                textShadow.Init(UIColors.darkGray, UIColors.white);
        }

        void AdjustText()
        {
            if (Data.levelCompleted[Data.level] == 1)
                text.color = new Color(1, 1, 1);
            else
                text.color = new Color(.2784314f, .2784314f, .2784314f);
        }
    }
}
