/*
 * Switches an end-of-level panel between three layouts and labels it for a win, a loss or any
 * other outcome. Awake publishes this object as GameObjects.endBar, so other scripts can test
 * whether the end bar is showing. Start and OnValidate both run CheckOutcome, so the panel also
 * updates in the editor.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public partial class LevelBarDesign : MonoBehaviour
    {
        public EndOutcome endOutcome;
        [Space]
        public GameObject round;
        public GameObject bar;
        public GameObject without;

        [Space]
        public Text[] endBarText;

        void Awake()
        {
            GameObjects.endBar = gameObject;
        }
        void Start()
        {
            Init();
        }
        void OnValidate()
        {
            Init();
        }
        void Init()
        {
            CheckOutcome();
        }

        /// <summary>
        /// Shows the bar variant of the design and writes the outcome's text into every end bar
        /// text.
        /// </summary>
        void CheckOutcome()
        {
            var design = Config.DesignVersion.uiEndPanelDesign;
            // Each child is active only when the configured design matches it, so at most one
            // layout shows.
            round.SetActive(design == UIEndPanelDesign.Round);
            bar.SetActive(design == UIEndPanelDesign.Bar);
            without.SetActive(design == UIEndPanelDesign.Without);

            string text;
            // Any outcome other than Win or Lose falls through to the bonus text.
            if (endOutcome == EndOutcome.Win)
                text = Config.GameSettings.EndPanel.endBarTextWin;
            else if (endOutcome == EndOutcome.Lose)
                text = Config.GameSettings.EndPanel.endBarTextLose;
            else
                text = Config.GameSettings.EndPanel.endBarTextBonus;

            foreach (var item in endBarText)
                item.text = text;
        }
    }
}
