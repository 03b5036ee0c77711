/*
 * On start, applies the head skin of the skin entry picked by the saved "skinId" index.
 */
using UnityEngine;

public class HatsScript : MonoBehaviour
{
	private void Start()
	{
		LevelScript.scr.skins[PlayerPrefs.GetInt("skinId")].GetSkin(LevelScript.scr.skins[PlayerPrefs.GetInt("skinId")].gameObject, LevelScript.scr.skins[PlayerPrefs.GetInt("skinId")].gameObject.GetComponent<SkinManager>().myHeadSkin);
	}
}
