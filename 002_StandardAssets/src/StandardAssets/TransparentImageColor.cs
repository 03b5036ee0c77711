/*
 * Tints the sibling Image with the white UI colour, at half opacity when the current level is
 * marked completed and fully opaque otherwise, recomputed on start and on every Inspector edit.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public class TransparentImageColor : MonoBehaviour
    {
        Image thisImage;

        void OnValidate()
        {
            Start();
        }
        void Start()
        {
            Init();
        }
        void Init()
        {
            thisImage = GetComponent<Image>();
            SetImageColor();
        }
        void SetImageColor()
        {
            Color color;

            // Only the value 1 counts as completed, and any other value gives an alpha of 1.
            if (Data.levelCompleted[Data.level] == 1)
                color = new Color(UIColors.white.GetColor().r, UIColors.white.GetColor().g, UIColors.white.GetColor().b, .5f);
            else
                color = new Color(UIColors.white.GetColor().r, UIColors.white.GetColor().g, UIColors.white.GetColor().b, 1f);

            thisImage.color = color;
        }
    }
}
