/*
 * Paints a vertical two-colour gradient into a RawImage by filling a small texture. Refresh runs
 * from Start and, in the editor, after inspector changes. With sky off it uses colorTop and
 * colorBottom as set. With sky on it first overwrites them from the palette in
 * Config.DesignVersion.backgroundColor and then paints. The texture is created on the first paint
 * and reused after that.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace StandardAssets
{
    public class UIGradient : MonoBehaviour
    {
        public static UIGradient uiGradient;
        private RawImage img;
        private Texture2D backgroundTexture;

        /// <summary>
        /// SetSkyColor overwrites both colours whenever sky is on, so inspector edits to them only
        /// hold while sky is off.
        /// </summary>
        public Color colorTop = Color.magenta;

        public Color colorBottom = Color.blue;

        //Use a lower size value to get a lower resolution texture
        //However, it won't save much storage space since the texture is very small
        private int qualitySize = 256;

        [Space]
        public bool sky;

        public enum SkyColor
        {
            blue,
            orange,
            green,
            purple,
            red,
            space,
            beach
        }

        public SkyColor skyColor;

        // Use this for initialization
        private void Start()
        {
            Refresh();
        }

        /// <summary>
        /// Unity calls this in the editor after inspector edits, so the gradient updates without
        /// entering play mode.
        /// </summary>
        private void OnValidate()
        {
            Refresh();
        }

        public void Refresh()
        {
            if (sky)
            {
                SetSkyColor();
            }
            else
            {
                SetColor();
            }
        }

        private void SetColor()
        {
            // One pixel wide is enough because the colour only varies vertically; the texture is
            // made once and repainted on every refresh.
            if (!backgroundTexture)
                backgroundTexture = new Texture2D(1, qualitySize) { wrapMode = TextureWrapMode.Mirror };

            for (var i = 0; i < qualitySize; i++)
            {
                // Row 0 is the bottom of a texture, so it gets colorBottom and the last row gets
                // colorTop. With 256 rows, row 128 gets t = 128/255, about 0.502, just past the
                // midpoint.
                backgroundTexture.SetPixel(0, i, Color.Lerp(colorBottom, colorTop, i / (qualitySize - 1f)));
            }

            // SetPixel only changes the CPU copy of the texture; Apply uploads it so the RawImage
            // shows the new colours.
            backgroundTexture.Apply();
            // Needs a RawImage on the same GameObject, and the lookup runs on every paint.
            GetComponent<RawImage>().texture = backgroundTexture;
            return;
        }

        private void SetSkyColor()
        {
            // Some case names differ from the palette entries they use: red takes the indigo pair,
            // space takes marine over cream, and beach takes lightblue over yellow. A value
            // outside these seven cases leaves both the colours and the texture unchanged.
            switch (skyColor)
            {
                case SkyColor.blue:
                    colorTop = Config.DesignVersion.backgroundColor.blue.color;
                    colorBottom = Config.DesignVersion.backgroundColor.lighterblue.color;
                    SetColor();
                    return;

                case SkyColor.orange:
                    colorTop = Config.DesignVersion.backgroundColor.orange.color;
                    colorBottom = Config.DesignVersion.backgroundColor.lighterorange.color;
                    SetColor();
                    return;

                case SkyColor.green:
                    colorTop = Config.DesignVersion.backgroundColor.green.color;
                    colorBottom = Config.DesignVersion.backgroundColor.lightergreen.color;
                    SetColor();
                    return;

                case SkyColor.purple:
                    colorTop = Config.DesignVersion.backgroundColor.purple.color;
                    colorBottom = Config.DesignVersion.backgroundColor.lighterpurple.color;
                    SetColor();
                    return;

                case SkyColor.red:
                    colorTop = Config.DesignVersion.backgroundColor.indigo.color;
                    colorBottom = Config.DesignVersion.backgroundColor.lighterindigo.color;
                    SetColor();
                    return;

                case SkyColor.space:
                    colorTop = Config.DesignVersion.backgroundColor.marine.color;
                    colorBottom = Config.DesignVersion.backgroundColor.cream.color;
                    SetColor();
                    return;

                case SkyColor.beach:
                    colorTop = Config.DesignVersion.backgroundColor.lightblue.color;
                    colorBottom = Config.DesignVersion.backgroundColor.yellow.color;
                    SetColor();
                    return;
            }
        }
    }
}
