/*
 * Clicking this button makes it the selected map, clears levelActiv and asks MapScript to load the
 * current map.
 */
using EPOOutline;
using UnityEngine;
using UnityEngine.UI;

public class MapButton : MonoBehaviour
{
	private void OnMouseUpAsButton()
	{
		MapButton.selectedMap = this;
        MapScript.levelActiv = false;
        MapScript.scr.LoadMap_();
	}

	public static MapButton selectedMap;

	public Outlinable outline;

	public GameObject lvl;

	public Text lvlText;

	public GameObject check;
}
