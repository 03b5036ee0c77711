/*
 * Runs before other scripts because of its execution order, and does one-time startup in the first
 * instance's Awake. It sets a 60 fps target, seeds a random distance record when none is stored,
 * applies render settings and keeps its object across scene loads. In LateUpdate it sets the
 * public static hapticReady back to true every five seconds.
 */
using System;
using MoreMountains.NiceVibrations;
using UnityEngine;
using Random = UnityEngine.Random;

namespace StandardAssets {
    [DefaultExecutionOrder(-10910)]
    public class Initialize : MonoBehaviour {
        private static bool scriptExists;
        public static bool hapticReady;
        private float hapticTime;

        private void Awake ()
        {
            // The static flag outlives scene loads, so later copies skip setup. Their LateUpdate
            // still runs CheckHaptic.
            if (scriptExists) return;
            scriptExists = true;
            Init();
            SetLightSettings();
            SetQualitySettings();
            DontDestroyOnLoad(this);
        }

        enum Quality { High, Low, };

        /// <summary>
        /// Runs in the editor when Inspector values change. Besides reapplying settings, this
        /// resets hapticReady and may seed distanceRecord.
        /// </summary>
        private void OnValidate ()
        {
            Init();
            SetLightSettings();
            SetQualitySettings();
        }

        private void Init ()
        {
            Application.targetFrameRate = 60;
            hapticTime = Time.time;
            hapticReady = true;
            // Zero counts as no record. The int overload of Random.Range excludes its maximum, so
            // the seed falls in 8000 to 14999.
            if (StaticData.distanceRecord == 0) {
                StaticData.distanceRecord = Random.Range(8000, 15000);
            }
        }

        private void ExecuteOnlyOnce ()
        {
            LoadSDKs();
        }

        private void ExecuteAlways ()
        {
            SetLightSettings();
            SetQualitySettings();
        }

        private void LoadSDKs ()
        {
            LoadAppMetrica();
            LoadFacebookSDK();
            LoadGameAnalyticsSDK();
            LoadFirebaseSDK();
            LoadIronsourceSDK();
            LoadFlurrySDK();
            LoadAppsFlyerSDK();
            LoadAdjustSDK();
        }

        private void LoadAppMetrica ()
        {
        }

        private void LoadFacebookSDK ()
        {
        }

        private void LoadGameAnalyticsSDK ()
        {
            
        }

        private void LoadFirebaseSDK ()
        {
        }

        private void LoadIronsourceSDK ()
        {
        }

        private void LoadFlurrySDK ()
        {
        }

        private void LoadAppsFlyerSDK ()
        {
            
        }

        private void LoadAdjustSDK ()
        {
        }

        private void SetLightSettings ()
        {
            // Guarded so edits made through OnValidate outside play mode leave the scene's render
            // settings untouched.
            if (Application.isPlaying) {
                RenderSettings.ambientIntensity = 1;
                RenderSettings.reflectionIntensity = 1;
                RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Skybox;
                RenderSettings.sun = null;
            }
        }

        private Quality GetQuality()
        {
            return Quality.High;
        }

        private void SetQualitySettings ()
        {
            
        }

        private void LateUpdate ()
        {
            CheckHaptic();
        }

        private void CheckHaptic ()
        {
            // Readiness returns every five seconds, counted from hapticTime.
            if (hapticTime + 5f < Time.time) {
                // For example, with hapticTime at 10, readiness returns on the first frame after
                // Time.time passes 15. Time.time is scaled, so this timer does not advance while
                // Time.timeScale is 0.
                hapticTime = Time.time;
                hapticReady = true;
            }
        }
    }
}
