using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
    /// <summary>
    /// Starts invisible and non-interactive, resizes width by language, and pops in with a scale
    /// tween on every enable.
    /// </summary>
    public class ImageFadeIn : MonoBehaviour
    {
        private CanvasGroup canvasGroup;

        private bool animationStart;

        private Vector3 scale;

        private void Awake ()
        {
            if(!canvasGroup)
                canvasGroup = gameObject.AddComponent<CanvasGroup>();
            // LateUpdate fades it in once it is enabled.
            canvasGroup.alpha = 0f;
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
            scale = transform.localScale;
            SetSize();
        }

        private void SetSize()
        {
            var rT = gameObject.GetComponent<RectTransform>();
            Vector2 newSize = new Vector2(rT.sizeDelta.x, rT.sizeDelta.y);
            switch (StaticData.language) {
                // Language 2 widens by 25%, language 1 by 45%; for example 200 becomes 250 or 290.
                // Applied once per Awake, so it never compounds.
                case 2:
                    newSize.x *= 1.25f;
                    break;
                case 1:
                    newSize.x *= 1.45f;
                    break;
                default:
                    break;
            }
            rT.sizeDelta = newSize;
        }

        private void OnEnable ()
        {
            // The scale from Awake, so an enable during the pop does not take a shrunk scale.
            Vector3 oldS = scale;
            // Starting at half scale, it overshoots to 110% in 0.2 s and then settles back to the
            // original scale in 0.4 s.
            transform.localScale = oldS * 0.5f;
            var seq = LeanTween.sequence();
            seq.append(LeanTween.scale(gameObject, oldS * 1.1f, 0.2f).setEase(LeanTweenType.easeOutSine));
            seq.append(LeanTween.scale(gameObject, oldS, 0.4f).setEase(LeanTweenType.easeOutBounce));
            animationStart = true;
        }

        /// <summary>
        /// Raises alpha at 2 per second, as TutorialScript fades; at full alpha the image takes
        /// input again.
        /// </summary>
        private void LateUpdate ()
        {
            if (!animationStart)
                return;
            canvasGroup.alpha += Time.deltaTime * 2f;
            if (canvasGroup.alpha >= 0.99f) {
                canvasGroup.alpha = 1f;
                canvasGroup.interactable = true;
                canvasGroup.blocksRaycasts = true;
                animationStart = false;
            }
        }
    }
}
