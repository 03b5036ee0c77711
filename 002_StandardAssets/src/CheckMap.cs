/*
 * On start, marks the current map as done if its button has a level text. It records true for the
 * map's skin name in MapValue.maps, enables the outline, turns the level green, shows the check
 * and writes the level, so level 5 reads "+5".
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckMap : MonoBehaviour
{
	private void Start()
	{
        if (!(MapScript.currentMap.button == null) && MapScript.currentMap.button.lvlText != null)
        {
            MapScript.MapValue.maps[MapScript.currentMap.skinName] = true;
            MapScript.currentMap.button.outline.enabled = true;
            MapScript.currentMap.button.lvl.GetComponent<Image>().color = Color.green;
            MapScript.currentMap.button.lvlText.text = "+" + (MapScript.currentMap.level).ToString();
            MapScript.currentMap.button.check.SetActive(true);
        }
	}
}
