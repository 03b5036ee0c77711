/*
 * Fades a full-screen Image's alpha toward 0 or 1 at one unit per second of unscaled time, then
 * invokes unityEvent and stops. Callers such as GameScript.End reach the instance through the
 * static scr, call StartFade, and then add a listener. The listener still fires because the event
 * is only invoked from a later Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace StandardAssets {
    public class Fade : MonoBehaviour {
        public static Fade scr;
        private Image image;
        private Color color;
        private bool fadeTo0;
        [HideInInspector]
        public UnityEvent unityEvent;
        private bool animate;
        private float alpha;

        private void OnEnable () {
            Init();
        }

        private void Init () {
            scr = this;
            // The Image is looked up only once, so color keeps its RGB from then on. Its alpha is
            // always rewritten from the alpha field.
            if (!image) {
                image = gameObject.GetComponent<Image>();
                color = image.color;
                color.a = 1f;
            }
        }

        public void StartFade (bool fade) {
            Init();
            image.enabled = true;
            // The overlay catches clicks while it animates, so the UI under it cannot be pressed
            // mid-fade.
            image.raycastTarget = true;


            if (unityEvent == null)
                unityEvent = new UnityEvent();

            // True fades toward 0 and false toward 1. Alpha is not reset, so a new fade continues
            // from wherever the last one stopped.
            fadeTo0 = fade;
            animate = true;
        }

        private void OnDestroy () {
            scr = null;
        }

        void Update () {
            if (animate) {
                // Bounds are checked before stepping, so the clamp and event come one frame after
                // alpha crosses 0 or 1. For example, from 0 at 60 fps, about 61 frames.
                if (alpha < 0) {
                    alpha = 0;
                    animate = false;
                    color.a = alpha;
                    image.color = color;
                    unityEvent.Invoke();
                    // Only the fade-out end hides the overlay and releases input; at alpha 1 it
                    // stays on screen and keeps blocking clicks.
                    image.enabled = false;
                    image.raycastTarget = false;
                    return;
                }
                else if (alpha > 1) {
                    alpha = 1;
                    animate = false;
                    color.a = alpha;
                    image.color = color;
                    unityEvent.Invoke();
                    return;
                }

                // Unscaled time keeps the fade moving even when Time.timeScale is 0.
                if (fadeTo0)
                    alpha -= Time.unscaledDeltaTime;
                else
                    alpha += Time.unscaledDeltaTime;

                color.a = alpha;
                image.color = color;
            }
        }
    }
}
