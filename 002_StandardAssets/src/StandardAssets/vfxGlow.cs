/*
 * Fades an Image's colour from startColor toward endColor while startAnimate is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public class vfxGlow : MonoBehaviour
    {
        private Image image;

        [HideInInspector]
        public Color startColor;

        [HideInInspector]
        public Color endColor;

        [HideInInspector]
        public bool startAnimate;

        bool animateUp;
        float scalar;

        private void Awake()
        {
            image = GetComponent<Image>();
            animateUp = false;
        }

        private void Update()
        {
            if (startAnimate)
            {
                // animateUp is only ever set to false in this class, so the target is 1. At 60 fps
                // each frame covers 5% of the remaining gap, giving 0.05 and then 0.0975. scalar
                // is not reset when animation stops, so a restart continues from its last value.
                scalar = Mathf.LerpUnclamped(scalar, animateUp ? 0f : 1f, 3 * Time.deltaTime);
                image.color = Color.Lerp(startColor, endColor, scalar);
            }
        }
    }
}
