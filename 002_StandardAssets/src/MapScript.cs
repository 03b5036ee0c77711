/*
 * Tracks which maps are completed and starts play on the chosen one. Awake builds MapValue.maps
 * with a false entry for each map's skin name. If no "MapValues" key is saved, or gameMode is 0,
 * it writes that fresh table to PlayerPrefs; otherwise it loads the saved table over it.
 * CheckLevels reloads the table on enable and on Refresh. LoadMap_ resets the game mode, text
 * controller and bonus flag, then loads scene 1. SetValues sets player speed by skin and
 * randomizes each com's nextPos based on the current map's level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MapScript : MonoBehaviour
{
	private void Awake()
	{
		MapScript.scr = this;
		MapScript.MapValue.maps = new Dictionary<string, bool>();
		for (int i = 0; i < this.map.Length; i++)
		{
			Dictionary<string, bool> maps = MapScript.MapValue.maps;
			string skinName = this.map[i].skinName;
			// Dictionary.Add throws on a duplicate key, so every map needs a distinct skinName.
			maps.Add(skinName, false);
		}
		// When gameMode is 0, the stored table is overwritten with all-false values, which drops
		// any saved progress.
		if (!PlayerPrefs.HasKey("MapValues") || Player.scr.gameMode == 0)
		{
			PlayerPrefs.SetString("MapValues", BinaryManager.EncodeStr(MapScript.MapValue.maps.Save()));
			return;
		}
		MapScript.MapValue.maps.Load(BinaryManager.DecodeStr(PlayerPrefs.GetString("MapValues")));
	}

	public void LoadMap()
	{
		MapScript.levelActiv = false;
		this.LoadMap_();
	}

	public void LoadMap_()
	{
		// Loads when the current map has no entry or is marked true; a map that is present but
		// false does not load.
		if (!MapScript.MapValue.maps.ContainsKey(MapScript.currentMap.skinName) || MapScript.MapValue.maps[MapScript.currentMap.skinName] || MapScript.MapValue.maps[MapScript.currentMap.skinName])
		{
			this.rewardObject.SetActive(false);
			this.playButton.SetActive(true);
			if (LevelScript.scr != null)
			{
				ShopMenu.selected = MapScript.currentMap.skinName;
				this.rewardObject.SetActive(false);
				this.playButton.SetActive(true);
				this.rewardObject.SetActive(false);
				this.playButton.SetActive(true);
			}
			Player.scr.gameMode = 0;
			SetTextController.textController.curState = 0;
			SetTextController.textController.normalB.SetActive(true);
			SetTextController.textController.tapB.SetActive(false);
			SetTextController.textController.DeactivateButton();
			GameReward.scr.collectBonus = false;
			SceneManager.LoadScene(1);
		}
	}

	private void OnEnable()
	{
		this.CheckLevels();
	}

	public void Refresh()
	{
		this.CheckLevels();
	}

	public void CheckLevels()
	{
		if (MapScript.MapValue.maps != null)
		{
			MapScript.MapValue.maps.Load(BinaryManager.DecodeStr(PlayerPrefs.GetString("MapValues")));
		}
	}

	private void SetValues()
	{
        int i;
        LevelScript.Com[] array = LevelScript.scr.com;
		// Each com recomputes its own speed before the player speed is set.
		for (i = 0; i < array.Length; i++)
		{
			array[i].SetSpeed();
		}
        // skinMod 6, 4, 5 and 10 get fixed speeds. Any other mod falls back to the saved "skin"
        // value: skin 17 gives 4.25, skin 12 gives 4.1, and anything else gives 4.5.
        switch (LevelScript.scr.player.skinMod)
        {
            case 6:
                LevelScript.scr.player.speed = 4.65f;
                break;
            case 4:
                LevelScript.scr.player.speed = 4.6f;
                break;
            case 5:
                LevelScript.scr.player.speed = 4.25f;
                break;
            case 10:
                LevelScript.scr.player.speed = 4.25f;
                break;
            default:
                switch (PlayerPrefs.GetInt("skin"))
                {
                    case 17:
                        LevelScript.scr.player.speed = 4.25f;
                        break;
                    case 12:
                        LevelScript.scr.player.speed = 4.1f;
                        break;

                    default:
                        LevelScript.scr.player.speed = 4.5f;
                        break;
                }
                break;
		}
		// Game mode 1 adds 0.25 on top of the skin speed, so 4.5 becomes 4.75.
		if (Player.scr.gameMode == 1)
		{
			LevelScript.scr.player.speed += 0.25f;
		}
		if (MapScript.currentMap != null)
		{
			// The thresholds are checked from highest to lowest, so the last match wins: level 30
			// gives 2, level 8 gives 0, and level 40 or more keeps 3.
			int num2 = 3;
			if (MapScript.currentMap.level < 40)
			{
				num2 = 2;
		    }
		    if (MapScript.currentMap.level < 25)
		    {
				num2 = 1;
			}
			if (MapScript.currentMap.level < 10)
			{
				num2 = 0;
			}
			if (num2 > 0)
			{
				for (int k = 0; k < LevelScript.scr.com.Length; k++)
				{
					// Integer Random.Range excludes its upper bound, so a num2 of 2 yields 0 or 1.
					// A com whose nextPos is 456 is forced to 0.
					int num3 = UnityEngine.Random.Range(0, num2);
					if (LevelScript.scr.com[k].nextPos == 456)
					{
						num3 = 0;
					}
					LevelScript.scr.com[k].nextPos = num3;
				}
			}
		}
	}

	public static MapScript scr;

	/// <summary>
	/// Cleared before each load by both LoadMap and MapButton.
	/// </summary>
	public static bool levelActiv;

	/// <summary>
	/// SwipeSnap sets this to the map nearest the snap point; LoadMap_, CheckMap and SetValues read
	/// it.
	/// </summary>
	public static MapScript.Map currentMap;

	public MapScript.Map[] map;

	public GameObject playButton;

	public GameObject rewardObject;

	public Image rewadImage;

	[Serializable]
	public class Map
	{
		public string skinName;

		public int level;

		public MapButton button;

		public GameObject objLevel;

		public Material skyBox;
	}

	public class MapValue
	{
		/// <summary>
		/// Maps each skin name to its completed flag. Because the field is static, it outlives
		/// scene loads, so CheckMap in the loaded scene can mark the map.
		/// </summary>
		public static Dictionary<string, bool> maps = new Dictionary<string, bool>();
	}
}
