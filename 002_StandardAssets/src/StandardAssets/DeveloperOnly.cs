/*
 * Developer helper that saves a screenshot each frame in which P is pressed, for as long as the
 * component is enabled. The first instance to wake is kept in the static scr.
 */
using UnityEngine;

namespace StandardAssets
{
    public class DeveloperOnly : MonoBehaviour
    {
        public static DeveloperOnly scr;

        private void Awake()
        {
            // Later instances leave scr pointing at the first one but are not destroyed, so each
            // of them still runs Update.
            if (scr == null)
            {
                scr = this;
            }
        }

        private void Update()
        {
            // capture screenshots with 'p'
            CaptureScreenshot();

            GamePhaseChanger();

            CheckUI();
        }

        private void CaptureScreenshot()
        {
            if (Input.GetKeyDown(KeyCode.P))
            {
                // The file name carries a random number from 0 to 999999, and the last argument
                // renders at three times the screen resolution, so 1920x1080 becomes 5760x3240.
                ScreenCapture.CaptureScreenshot("Screenshots/" + "Screenshot" + Random.Range(0, 1000000) + ".png", 3);
            }
        }

        private void GamePhaseChanger()
        {
        }

        private void CheckUI()
        {
        }
    }
}
