/*
 * Writes a level label into the sibling Text once at start, and picks the number by the current
 * scene and by which panel is showing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public class LevelText : MonoBehaviour
    {
        Text text;

        void Start()
        {
            text = GetComponent<Text>();
            SetLevelText();
        }
        void SetLevelText()
        {
            if (Scene.current == Scene.game)
            {
                // In the game scene, the text is left unchanged when neither the level interface
                // nor the end bar is active.
                if (GameObjects.levelInterface.activeInHierarchy)
                    text.text = "lv " + (Data.level + 1);
                else if (GameObjects.endBar.activeInHierarchy)
                {
                    // For example, with Data.level at 4, a win shows "lv 4" and a loss shows "lv
                    // 5".
                    if (Scene.hasWon)
                        text.text = "lv " + Data.level;
                    else
                        text.text = "lv " + (Data.level + 1);
                }
            }
            else if (Scene.current == Scene.worldMap)
                text.text = "lv " + (Data.level + 1) + " - " + GameConfig.levelCount;
        }
    }
}
