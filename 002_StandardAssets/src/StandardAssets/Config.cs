/*
 * Holds game-wide settings as static fields grouped into nested classes, so any script reads or
 * writes them through the type name, without an instance, and every scene sees the same values.
 * Nothing here loads or checks them, so each field holds whatever was last assigned. Several
 * groups repeat a field name, such as version, uiShapeDesign or animationStyle in DesignSettings,
 * DesignVersion and AnimationSettings. Each of these is a separate static, so setting one leaves
 * the others unchanged. UIGradient reads DesignVersion.backgroundColor to pick its sky colours.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;

namespace StandardAssets
{
    /// <summary>
    /// Static settings shared across scenes; apart from the end bar texts and
    /// DesignVersion.backgroundColor the fields have no initializers here, so they hold default
    /// values until something assigns them.
    /// </summary>
    public class Config
    {
        public class Developer
        {
            public static bool uiActive;
        }
        public class LightSettings
        {
            /// <summary>
            /// Color is a struct, so the Color fields here start as (0, 0, 0, 0), which is
            /// transparent black, until something assigns them.
            /// </summary>
            public static Color ambientLight;
            public static AmbientMode ambientMode;
            public static bool searchAllLightsInScene;
            public static Color lightColor;
            public static float shadowStrength;
            public static float shadowNormalBias;
            public static float shadowBias;
            public static float shadowNearPlane;
        }
        /// <summary>
        /// Inside Config the name QualitySettings means this nested class, not
        /// UnityEngine.QualitySettings. These are plain values, so setting vSyncCount or
        /// targetFrameRate here does not by itself change Unity's vSync or frame rate.
        /// </summary>
        public class QualitySettings
        {
            public static int vSyncCount;
            public static int targetFrameRate;
            public static float fixedDeltaTime;
            public static int systemMemorySize;
        }
        public class Settings
        {
            public static string gameTitle;
            public static bool multiTouchEnabled;
            public static string saveDataFileName;

            public static string AFKey;
            public static string AFAppID;
            public static bool logEvents;

            public static string AMKey;
            /// <summary>
            /// Unsigned, so it cannot hold a negative value, and assigning a negative int constant
            /// to it will not compile.
            /// </summary>
            public static uint AMSessionTime;
        }
        public class GameSettings
        {
            public static string startCondition;
            public static bool startConditionActive;
            public static bool coinOn;
            public static float hapticTime;
            /// <summary>
            /// The three end bar texts are the only strings in Config with defaults, so the win,
            /// lose and bonus bars have wording even if nothing overrides them. The matching
            /// UIColors fields keep their default value until set.
            /// </summary>
            public class EndPanel
            {
                public static string levelName;
                public static string levelNameBonus;
                public static string endBarTextWin = "Level complete";
                public static string endBarTextLose = "Level failed";
                public static string endBarTextBonus = "Bonus level";
                public static UIColors levelEndBarColorWin;
                public static UIColors levelEndBarColorLose;
                public static UIColors levelEndBarColorBonus;
            }

        }
        public class DesignSettings
        {

            public class Colors
            {
                public static Color shadowColor;
            }

            public static UIShapeDesign uiShapeDesign;
            public static UIColorDesign uiColorDesign;
            public static UIDesignOutline uiOutline;
            public static Color customUIOutlineColor;
            public static UIFont uiFont;
            public static Color transparentColor;
            public static float transparentAlpha;
            public static UIEndPanelDesign uiEndPanelDesign;
            public static StagePointDesign stagePointDesign;
            public static bool ui3DDesign;
            public static Version version;
            public static BackgroundColor backgroundColor;
            public static bool textShadow;
            public static Vector2 shadowOffset;
            public static float buttonScaling;
            public static float sideScaling;
            public static bool buttonBackground;
        }
        public class DesignVersion
        {
            public static Version version;

            public static UIShapeDesign uiShapeDesign;
            public static UIColorDesign uiColorDesign;
            public static UIDesignOutline uiOutline;
            public static UIFont uiFont;
            public static UIEndPanelDesign uiEndPanelDesign;
            public static StagePointDesign stagePointDesign;
            public static Color transparentColor;

            public static bool animationPopupListActive;
            public static AnimationStyle animationStyle;

            /// <summary>
            /// This is the only DesignVersion field created up front, so UIGradient can read
            /// members such as backgroundColor.blue without backgroundColor itself being null. The
            /// colours inside it are not set here.
            /// </summary>
            public static BackgroundColor backgroundColor = new BackgroundColor();
            public static bool textShadow;
            public static float buttonScaling;
            public static float sideScaling;
            public static bool buttonBackground;
        }

        public class MarketingSettings
        {
            public static bool requestStoreReview;
            public static int requestStoreReviewAfterLevel;
            /// <summary>
            /// Stays null until assigned, unlike the end bar texts, which have defaults.
            /// </summary>
            public static string[] localNotification;
            public static string privacyPolicyURL;
            public static bool showPrivacyPolicy;
            public static string privacyPolicyTitle;
            public static string privacyPolicyContent;
            public static string privacyPolicyPositive;
            public static string privacyPolicyNeutral;
        }

        public class AnimationSettings
        {
            public static bool animationPopupListActive;
            public static AnimationStyle animationStyle;

            public static float popupListSpeed;
            public static float popupSpeed;
            public static float animationPopupScaleUp;
            public static float animationPopupScaleDown;
            public static bool animationFadeInOn;
            public static float fadeInSpeed;
            public static float fadeSceneSpeed;
        }
    }
}
