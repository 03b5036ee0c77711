/*
 * Runs the game's flow. StartGame counts plays in StaticData.play and either ends at once on the
 * first play or vibrates and shows the win panel. End fades the Fade overlay in, optionally after
 * a real-time delay. When the fade finishes, End either flags StaticData.maxInterstitial or
 * reloads the "Game" scene. Panels come from the serialized Version valtaro, and the static scr
 * exposes the instance.
 */
using System.Collections;
using MoreMountains.NiceVibrations;
using UnityEngine;

namespace StandardAssets {
    public class GameScript : MonoBehaviour {
        public static GameScript scr;

        [HideInInspector]
        public Version currentVersion;
        public Version valtaro;
        private bool onceSkin;
        private string s;

        private void Awake () {
            scr = this;
            // Version is a class, so currentVersion and valtaro then refer to the same object.
            SelectVersion(valtaro);

            void SelectVersion (Version v) {
                currentVersion = v;
            }
        }

        public void StartGame () {
            // Zero marks the first play: it becomes 1, is saved and goes straight to End. Later
            // calls count up to 6 and then stop, e.g. 5→6, and 6 stays 6.
            if (StaticData.play == 0) {
                StaticData.play = 1;
                Database.SaveAll();
                End();
            } else {
                if (StaticData.play < 6) {
                    StaticData.play++;
                    Database.SaveAll();
                }

                // Vibration runs only when the setting equals 1.
                if (StaticData.vibration == 1)
                    MMVibrationManager.Haptic(HapticTypes.MediumImpact);
                // An argument of exactly 1 makes Option open the win panel.
                Option(1f);
            }
        }

        private void LateUpdate () {



        }

        public void End (float delay = 0f) {
            // An exact zero compare, so the default argument fades immediately and any other value
            // waits first.
            if (delay == 0) {
                Fade.scr.StartFade(false);
                Fade.scr.unityEvent.AddListener(delegate () {
                    // When StaticData.max is 1, the scene stays loaded and only the flag is set;
                    // otherwise "Game" is reloaded.
                    if (StaticData.max == 1)
                        StaticData.maxInterstitial = true;
                    else
                        UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
                });
            } else {
                StartCoroutine(Delay());
                IEnumerator Delay () {
                    // A real-time wait, so the delay still elapses while Time.timeScale is 0.
                    yield return new WaitForSecondsRealtime(delay);
                    Fade.scr.StartFade(false);
                    Fade.scr.unityEvent.AddListener(delegate () {
                        if (StaticData.max == 1)
                            StaticData.maxInterstitial = true;
                        else
                            UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
                    });
                }
            }

        }

        /// <summary>
        /// Exactly 1 opens the win panel; any other value opens the lose panel. Scene.hasWon records
        /// which, for the end bar's level label.
        /// </summary>
        public void Option (float t) {
            Scene.hasWon = t == 1;
            if (t == 1) {
                // With no Version or no panel assigned, nothing opens, but Scene.hasWon is still
                // set above.
                if (valtaro != null && valtaro.winPanel != null)
                    valtaro.winPanel.SetActive(true);
            } else {
                if (valtaro != null && valtaro.losePanel != null)
                    valtaro.losePanel.SetActive(true);
            }
        }

        public void SkinClose () {
            // GetComponentInChildren also checks the panel object itself and returns the first
            // match. The panel is hidden when that button's unityEvent is invoked.
            BounceButtons bb = valtaro.skinPanel.GetComponentInChildren<BounceButtons>();
            bb.StartBounce();


            bb.unityEvent.AddListener(delegate () {
                valtaro.skinPanel.SetActive(false);
            });
        }

        private void OpenSkinOrWin () {
            // Activates the skin panel only if it is not already active.
            if (!currentVersion.skinPanel.activeSelf)
                currentVersion.skinPanel.SetActive(true);
        }

        /// <summary>
        /// Waits t real seconds, then opens the win panel through Option(1f).
        /// </summary>
        private IEnumerator Delay (float t) {
            yield return new WaitForSecondsRealtime(t);
            Option(1f);
        }

        private void OnDestroy () {
            scr = null;
        }

        [System.Serializable]
        public class Version {
            public GameObject version;
            [Space(10)]
            public GameObject winPanel;
            public GameObject losePanel;
            public GameObject skinPanel;
        }
    }
}
