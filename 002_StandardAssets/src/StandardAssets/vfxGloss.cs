/*
 * Stretches a gloss object's vertical scale from 0.8 toward 1.2 on an easing curve while
 * startAnimate is set. SetStart fixes the x scale and resets to the start pose. It uses the
 * transform cached in Start, so it relies on Start having run first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public class vfxGloss : MonoBehaviour
    {
        private Vector2 startPos;
        private Vector2 endPos;
        private Transform tr;

        [HideInInspector]
        public bool startAnimate;

        private float scalar;

        public Image blurImage;
        public GameObject shinyObj;

        private void Start()
        {
            tr = transform;
        }

        public void SetStart(float xPos)
        {
            startPos = new Vector2(xPos, 0.8f);
            endPos = new Vector2(xPos, 1.2f);
            tr.localScale = startPos;
        }

        private void LateUpdate()
        {
            if (startAnimate)
            {
                // Moves scalar 15·Δt of the way to 1 each frame. At 60 fps that is a quarter of
                // the gap, giving 0.25, then 0.4375, then about 0.578.
                scalar = Mathf.LerpUnclamped(scalar, 1, 15 * Time.deltaTime);
                tr.localScale = Vector2.Lerp(startPos, endPos, scalar);
            }
            else
            {
                // Resets only the progress, so the scale stays where it stopped until animation
                // starts again from startPos.
                scalar = 0;
            }
        }
    }
}
