/*
 * Sets up a run. Awake stores the instance in scr, sets the level index to 0 and creates fresh
 * shared lists, and Start spawns the shop, the player and the first level, then builds two level
 * orders. Other scripts fill and read the static lists, and ResetValues swaps in empty ones.
 * SetAllLevel must run before NewLevels, because NewLevels counts the second-to-last entry of
 * allLevels down to zero in place.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class GameManager : MonoBehaviour
{
	private void Awake()
	{
		GameManager.scr = this;
		this.health = UnityEngine.Object.FindObjectOfType<Health>();
		GameManager.currentLevelName = 0;
		GameManager.allLevel = new List<int>();
		this.endLevel = new List<int>();
		this.ResetValues();
	}

	private void Start()
	{
		UnityEngine.Object.Instantiate<GameObject>(this.prefShop);
		UnityEngine.Object.Instantiate<GameObject>(this.prefPlayer);
		GameManager.currentLevel = UnityEngine.Object.Instantiate<GameObject>(this.lvl[GameManager.currentLevelName]);
		this.SpawnFirstStickmans();
		this.SetAllLevel();
		this.NewLevels();
	}

	private void SpawnFirstStickmans()
	{
		// GetInt gives 0 for a missing key, so Spawn runs here only until this flag has been saved
		// as 1.
		if (PlayerPrefs.GetInt("gamemanagerOnce") == 0)
		{
			this.Spawn();
			PlayerPrefs.SetInt("gamemanagerOnce", 1);
		}
	}

	private void SetAllLevel()
	{
		for (int i = 0; i < this.allLevels.Length; i++)
		{
			GameManager.allLevel.Add(this.allLevels[i]);
		}
		// Only the middle order is random. {2, 5, 7} may shuffle to {7, 2, 5} and then becomes {2,
		// 7, 2, 5, 7}, so the list has n + 2 entries that start with the first level and end with
		// the last.
		GameManager.allLevel.Shuffle<int>();
		GameManager.allLevel.Add(this.allLevels[this.allLevels.Length - 1]);
		GameManager.allLevel.Insert(0, this.allLevels[0]);
	}

	private void NewLevels()
	{
		List<int> list = new List<int>();
		for (int i = 0; i < this.lvl.Length; i++)
		{
			// Index 17 is kept out of the pool that endLevel draws from.
			if (i != 17)
			{
				list.Add(i);
			}
		}
		do
		{
			list.Shuffle<int>();
		}
		while (list[0] == this.allLevels[0]);
		do
		{
			list.Shuffle<int>();
		}
		while (list[0] == this.allLevels[this.allLevels.Length - 1]);
		int num = 1;
		// This entry is used as a counter and consumed. With a value of 3, endLevel gets list[1]
		// to list[3], and list[0] is never taken.
		while (this.allLevels[this.allLevels.Length - 2] > 0)
		{
			this.endLevel.Add(list[num]);
			num++;
			this.allLevels[this.allLevels.Length - 2]--;
		}
		this.endLevel.Shuffle<int>();
	}

	public void Spawn()
	{
		// While OnceTut is still 0, the stickman of a new player prefab replaces slot 0. After
		// that, the first call only sets onlyOnce and later calls fuse.
		if (PlayerPrefs.GetInt("OnceTut") == 0)
		{
			PlayerScript.scr.stickmans[0] = UnityEngine.Object.Instantiate<GameObject>(this.prefPlayer).GetComponentInChildren<StickmanScript>();
			return;
		}
		if (this.onlyOnce == 0)
		{
			this.onlyOnce = 1;
			return;
		}
		StickmanScript.Fusion();
	}

	public void Spawn(GameObject o)
	{
		StickmanScript component = UnityEngine.Object.Instantiate<GameObject>(o).GetComponent<StickmanScript>();
		PlayerScript.scr.stickmans.Add(component);
	}

	public void ResetValues()
	{
		GameManager.allStickmans = new List<StickmanScript>();
		GameManager.allEnemys = new List<EnemyScript>();
		GameManager.allButtonTrigger = new List<ButtonTrigger>();
		GameManager.allCoins = new List<CoinScript>();
		GameManager.allBlockWalls = new List<BlockWall>();
		GameManager.allMeter = new List<MeterPart>();
		this.spawn = false;
		GameManager.spawnOnce = false;
	}

	/// <summary>
	/// The analytics SDK is not part of this build, so events only go to the log.
	/// </summary>
	public static void CustomEvent(string eventName)
	{
		Debug.Log("Event: " + eventName);
	}

	public bool IsTelbetor()
	{
		return this.isTelbetor;
	}

	public void SkipLevel()
	{
		if (Application.isEditor)
		{
			PlayerScript.scr.stickmans[0].transform.position = PlayerScript.scr.tr.position;
			PlayerScript.scr.stickmans[0].enemyTable = null;
		}
	}

	public static GameManager scr;

	public MoveTo moveCoin;

	public GameObject prefShop;

	public GameObject[] lvl;

	public GameObject testLevel;

	public GameObject prefPlayer;

	public Health health;

	public bool spawn;

	public bool isVoodoo;

	public bool isTelbetor;

	private static bool spawnOnce;

	public static GameObject currentLevel;

	public static List<int> allLevel;

	private int onlyOnce;

	public List<int> endLevel;

	public int[] allLevels;

	[HideInInspector]
	public static int currentLevelName;

	public static List<StickmanScript> allStickmans;

	public static List<EnemyScript> allEnemys;

	public static List<ButtonTrigger> allButtonTrigger;

	public static List<CoinScript> allCoins;

	public static List<BlockWall> allBlockWalls;

	public static List<MeterPart> allMeter;
}
