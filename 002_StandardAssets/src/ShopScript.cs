/*
 * Holds the shop's configuration as a hierarchy of categories, each with pages, each with skins,
 * plus per-page cost numbers and UI references. Per-skin requirements are stored as a level, a
 * watch count and a condition flag. A static instance field and the static dictionaries in the
 * nested ShopValues class can be reached without an instance.
 */
using System;
using System.Collections.Generic;
using StandardAssets;
using UnityEngine;
using UnityEngine.UI;

public class ShopScript : MonoBehaviour
{
	/// <summary>
	/// Static, so every ShopScript shares this one reference.
	/// </summary>
	public static ShopScript scr;

	public ShowScript show;

	/// <summary>
	/// Root of the category, page and skin hierarchy; the nested classes are Serializable, so the
	/// whole tree can be edited in the Inspector.
	/// </summary>
	public List<ShopScript.Category> categorys;

	private CanvasGroup cg;

	/// <summary>
	/// Public so other scripts can read it, but HideInInspector keeps it out of the editor.
	/// </summary>
	[HideInInspector]
	public ShopScript.Page currentPage;

	public Transform shopPanel;

	private List<ShopScript.Skin> dontHave;

	private List<ShopScript.Skin> dontHaveRandom;

	private List<ShopScript.Skin> canHaveRandom;

	private Dictionary<string, string> preSelect;

	public GameObject unlockMid;

	public Transform trCoin;

	public Camera cam;

	private int c;

	private ShopScript.Skin rdSkin;

	private float rdTime;

	private bool randomEffect;

	public List<ShopScript.Skin> randomSkins;

	private ShopScript.Skin preSkin;

	[HideInInspector]
	public ShopScript.Skin nextLevelSkin;

	[HideInInspector]
	public ShopScript.Skin preNextLevelSkin;

	public void Init()
	{
	}

	private void Start()
	{
	}

	private void StartSet()
	{
	}

	public void ChangePage(string selectPage)
	{
	}

	private void SetActivPage(ShopScript.Page p)
	{
	}

	private void SetPageColor(ShopScript.Page p)
	{
	}

	private void CheckDontHave(ShopScript.Page p)
	{
	}

	public void SelectSkinButton(string skinName, bool click = false)
	{
	}

	public void RefeshButtons()
	{
	}

	private void SetSkinButtonColor(ShopScript.Category c, ShopScript.Skin s)
	{
	}

	private void SetLevelText(ShopScript.Skin s)
	{
	}

	private void SetWatchText(ShopScript.Skin s)
	{
	}

	private bool CheckSkinLevel(ShopScript.Skin s)
	{
		bool result = false;
		return result;
	}

	private bool CheckSkinWatch(ShopScript.Skin s)
	{
		bool result = false;
		return result;
	}

	private bool CheckCondition(ShopScript.Skin s)
	{
		bool result = false;
		return result;
	}

	public bool HaveSkin(ShopScript.Skin s)
	{
		bool result = false;
		return result;
	}

	public bool HaveSkin(string skinName)
	{
		bool result = false;
		return result;
	}

	public ShopScript.Skin GetSkin(string skinName)
	{
		return null;
	}

	public ShopScript.Page GetPage(string skinName)
	{
		return null;
	}

	public ShopScript.Category GetCategory(string skinName)
	{
		return null;
	}

	public void UnlockSkin(ShopScript.Skin s, bool direct, string how)
	{
	}

	public string SelectedSkin(ShopScript.Category c)
	{
		return null;
	}

	private void SetUnlockButtons()
	{
	}

	public void ClickUnlock(bool ad)
	{
	}

	public void AddMoney()
	{
	}

	public void Unlock(string how)
	{
	}

	public void SpecificUnlock(string s)
	{
	}

	public void Watch()
	{
	}

	private void Watched()
	{
	}

	public void CheckValues()
	{
	}

	private void SetCosts(ShopScript.Page p)
	{
	}

	private void Update()
	{
	}

	public void StartRandomEffect(ShopScript.Skin s)
	{
	}

	private void CheckNextRandom(float t)
	{
	}

	private void SetNextRandom()
	{
	}

	public ShopScript.Skin GetNextLevelSkin()
	{
		return null;
	}

	public ShopScript.Skin GetPreNextLevelSkin()
	{
		return null;
	}

	public void SetEndSkinPanel()
	{
	}

	private List<ShopScript.Skin> GetAllSkinsWithLevel()
	{
		return null;
	}

	public void ExitShop()
	{
	}

	[Serializable]
	public class Category
	{
		public string categoryName;

		public List<ShopScript.Page> pages;
	}

	/// <summary>
	/// Inspector-edited page: integer cost values, UI references, and two colour sets for its back
	/// image, outline image and title text.
	/// </summary>
	[Serializable]
	public class Page
	{
		public string pageName;

		public int nowCosts;

		public int startCosts;

		public int costsAdd;

		public Text txtCosts;

		/// <summary>
		/// Space only adds a gap in the Inspector to group the fields that follow.
		/// </summary>
		[Space]
		public Image imgOut;

		public Image imgBack;

		public Text titel;

		/// <summary>
		/// Selected-state colours; the matching unselected set follows below.
		/// </summary>
		[Space]
		public Color colBackSelected;

		public Color colOutSelected;

		public Color colTitelSelected;

		[Space]
		public Color colBackUnselected;

		public Color colOutUnselected;

		public Color colTitelUnselected;

		[Space]
		public GameObject grid;

		[Space]
		public GameObject unlockButtons;

		public ButtonScript buyButton;

		public Text costs;

		[Space]
		public List<ShopScript.Skin> skins;
	}

	/// <summary>
	/// Serializable, so each entry of a page's skins list appears with its name and requirement
	/// fields in the Inspector.
	/// </summary>
	[Serializable]
	public class Skin
	{
		public string skinName;

		public int lvl;

		public int watch;

		public bool condition;

		/// <summary>
		/// Hidden from the Inspector, so this reference is not set up in the editor.
		/// </summary>
		[HideInInspector]
		public SkinButton button;
	}

	/// <summary>
	/// Not Serializable and holds only static members, so its dictionaries are shared process-wide.
	/// The static constructor runs before any of them is first accessed. Each maps a string key to
	/// a bool, string or int value.
	/// </summary>
	public class ShopValues
	{
		static ShopValues()
		{
		}

		public static Dictionary<string, bool> skins;

		public static Dictionary<string, string> select;

		public static Dictionary<string, int> watch;
	}
}
