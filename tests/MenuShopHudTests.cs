/*
 * Tests the menu, shop and HUD components with xUnit. The constructor clears StandIn and the
 * statics these components share (the map selections, the saved map table, the LevelScript and
 * PlayerScript singletons, GetData.db and the last haptic), so each fact starts from nothing.
 * LayMenu, LayButton and LayShop build the objects each component reads; the menu's side state is
 * set to values that a map load must change. Facts call methods or send messages, step frames with
 * StandIn, and read the results from components, PlayerPrefs, the active scene and console output
 * captured by Logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EPOOutline;
using MoreMountains.NiceVibrations;
using PELRIRIA;
using SyveNo.Extensions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuShopHudTests
{
	public MenuShopHudTests()
	{
		StandIn.Reset();
		MapScript.scr = null;
		MapScript.currentMap = null;
		MapScript.MapValue.maps = new Dictionary<string, bool>();
		MapButton.selectedMap = null;
		LevelScript.scr = null;
		PlayerScript.scr = null;
		GetData.db = new GetData();
		MMVibrationManager.LastHaptic = null;
	}

	static T Make<T>(string name = null) where T : Component => new GameObject(name ?? typeof(T).Name).AddComponent<T>();

	static GameObject Hidden(string name)
	{
		var g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// The console writer is swapped only while act runs, and the finally puts the old writer back
	/// even if act throws.
	/// </summary>
	static string Logged(Action act)
	{
		var log = new StringWriter();
		var console = Console.Out;
		Console.SetOut(log);
		try
		{
			act();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	/// <summary>
	/// Save then EncodeStr, the same form the first fact reads back from MapValues through
	/// DecodeStr and Load.
	/// </summary>
	static string Encoded(Dictionary<string, bool> table) => BinaryManager.EncodeStr(table.Save());

	// The menu with its state set away from the reset a load gives: normalB hidden, tapB shown,
	// curState 2, bonus on. Map i's button sits at x 5i.
	static MapScript LayMenu(int gameMode, params string[] names)
	{
		Make<Player>().gameMode = gameMode;
		var text = Make<SetTextController>();
		text.normalB = Hidden("normal");
		text.tapB = new GameObject("tap");
		text.curState = 2;
		Make<GameReward>().collectBonus = true;
		// The menu stays inactive while its fields are set and is activated last, so whatever runs
		// on activation sees every map.
		var go = Hidden("menu");
		var menu = go.AddComponent<MapScript>();
		menu.playButton = new GameObject("play");
		menu.rewardObject = new GameObject("reward");
		// level is 10 + i, which gives the +11 label for map 1.
		menu.map = names.Select((n, i) => new MapScript.Map { skinName = n, level = 10 + i, button = LayButton(i) }).ToArray();
		go.SetActive(true);
		return menu;
	}

	static MapButton LayButton(int i)
	{
		var b = Make<MapButton>("button" + i);
		b.transform.localPosition = new Vector3(5f * i, 0f, 0f);
		b.outline = b.gameObject.AddComponent<Outlinable>();
		b.outline.enabled = false;
		b.lvl = new GameObject("lvl");
		b.lvl.AddComponent<Image>();
		b.lvlText = Make<Text>("lvlText");
		b.check = Hidden("check");
		return b;
	}

	static ShopData LayShop()
	{
		var shop = Make<ShopData>();
		shop.showEndPanel = Hidden("end").AddComponent<ShowScript>();
		shop.confetti = Make<ParticleSystem>("confetti");
		shop.trCoin = new GameObject("coins").transform;
		var selector = Make<PlayerScript>("player").gameObject.AddComponent<SkinSelector>();
		selector.skins = new[] { new GameObject("Red"), new GameObject("Blue") };
		Make<PathFinishScript>().panelShop = Make<ShopPanel>("shop");
		return shop;
	}

	// Job 6.
	[Fact]
	public void MapMenuSavesItsTableSnapsToTheNearestMapMarksItPassedAndLoadsItOnClick()
	{
		var menu = LayMenu(0, "A", "B");
		// The table starts all true, so the load must overwrite both entries; the menu saved both
		// maps as not passed.
		var saved = new Dictionary<string, bool> { ["A"] = true, ["B"] = true };
		saved.Load(BinaryManager.DecodeStr(PlayerPrefs.GetString("MapValues")));
		Assert.False(saved["A"] || saved["B"]);

		var snap = Make<SwipeSnap>();
		snap.tr = new GameObject("list").transform;
		// The list sits at x 4, one unit from button 1 at x 5 and four from button 0, and map 1 is
		// expected.
		snap.tr.localPosition = new Vector3(4f, 0f, 0f);
		snap.pos = menu.map.Select(m => m.button.transform.localPosition).ToArray();
		StandIn.Frame();
		Assert.Same(menu.map[1], MapScript.currentMap);
		Assert.Same(menu.map[1].button, MapButton.selectedMap);

		// CheckMap marks the current map B as passed: its button shows +11 in green, with the
		// outline on and the check shown.
		Make<CheckMap>();
		StandIn.Frame();
		var button = menu.map[1].button;
		Assert.True(MapScript.MapValue.maps["B"]);
		Assert.Equal("+11", button.lvlText.text);
		Assert.Equal(Color.green, button.lvl.GetComponent<Image>().color);
		Assert.True(button.outline.enabled);
		Assert.True(button.check.activeSelf);

		Player.scr.gameMode = 2;
		// Clicking a passed map loads scene 1 and undoes the menu's side state: gameMode 0,
		// curState 0, normalB shown, tapB hidden, bonus off.
		button.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(0, Player.scr.gameMode);
		var text = SetTextController.textController;
		Assert.Equal(0, text.curState);
		Assert.True(text.normalB.activeSelf);
		Assert.False(text.tapB.activeSelf);
		Assert.False(GameReward.scr.collectBonus);

		// A saved table is read when the menu is laid out again, and Refresh reads it again later.
		PlayerPrefs.SetString("MapValues", Encoded(new Dictionary<string, bool> { ["A"] = false, ["B"] = true }));
		LayMenu(1, "A", "B");
		Assert.True(MapScript.MapValue.maps["B"]);
		PlayerPrefs.SetString("MapValues", Encoded(new Dictionary<string, bool> { ["A"] = true }));
		MapScript.scr.Refresh();
		Assert.True(MapScript.MapValue.maps["A"]);
		Assert.Empty(StandIn.Errors);
	}

	[Fact]
	public void AKnownUnpassedMapDoesNothingWhileAnUnknownMapLoads()
	{
		var menu = LayMenu(2, "A");
		MapScript.currentMap = menu.map[0];
		// Clicking the current map when it is known and not passed leaves the scene, mode and side
		// state as they were.
		menu.map[0].button.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(2, Player.scr.gameMode);
		Assert.False(SetTextController.textController.normalB.activeSelf);
		Assert.True(GameReward.scr.collectBonus);

		// A map whose skinName is not in the table loads anyway.
		MapScript.currentMap = new MapScript.Map { skinName = "unknown" };
		menu.LoadMap();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(0, Player.scr.gameMode);
	}

	// Job 7.
	[Fact]
	public void AnUnlockedSkinShowsTheEndPanelAndItsClaimPutsItOnBurstsCoinsAndClearsTheShop()
	{
		var shop = LayShop();
		var log = Logged(() =>
		{
			shop.SpecificUnlock("Red");
			Assert.Equal("Red", GetData.db.lastSkinName);
			Assert.True(GetData.db.checkSkin);
			Assert.True(shop.showEndPanel.gameObject.activeSelf);

			shop.showEndPanel.gameObject.SetActive(false);
			// With a delay of 1 the unlock has not applied after 30 frames and has after 61.
			shop.SpecificUnlock("Blue", 1f);
			StandIn.Frames(30);
			Assert.Equal("Red", GetData.db.lastSkinName);
			StandIn.Frames(31);
			Assert.Equal("Blue", GetData.db.lastSkinName);
			Assert.True(shop.showEndPanel.gameObject.activeSelf);
		});
		Assert.Contains("Event: Red", log);
		Assert.Contains("Event: Blue", log);

		// Claim applies lastSkinName Blue: it saves skinBlue and skinId, shows the Blue skin and
		// hides Red, and adds one coin burst that scales with its shape.
		shop.Claim();
		Assert.Equal(1, PlayerPrefs.GetInt("skinBlue"));
		Assert.False(GetData.db.checkSkin);
		Assert.Equal(HapticTypes.LightImpact, MMVibrationManager.LastHaptic);
		Assert.True(shop.confetti.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("skinId"));
		var skins = PlayerScript.scr.GetComponent<SkinSelector>().skins;
		Assert.True(skins[1].activeSelf);
		Assert.False(skins[0].activeSelf);
		var burst = Assert.Single(shop.trCoin.GetComponentsInChildren<ParticleSystem>());
		Assert.Equal(ParticleSystemScalingMode.Shape, burst.main.scalingMode);
		var panel = PathFinishScript.scr.panelShop;
		StandIn.Frames(230);
		// UnityEngine.Object's bool conversion turns false once the panel is destroyed, between
		// frame 230 and frame 245.
		Assert.True(panel);
		StandIn.Frames(15);
		Assert.False(panel);

		// A claimed CheckClaim hides itself, and NoThanks with time 0.5 shows activ and hides
		// itself only after more than 20 frames.
		var claimed = new GameObject("claimed").AddComponent<CheckClaim>();
		claimed.claim = true;
		var noThanks = Make<NoThanks>();
		noThanks.time = 0.5f;
		noThanks.activ = Hidden("next");
		StandIn.Frames(20);
		Assert.False(claimed.gameObject.activeSelf);
		Assert.False(noThanks.activ.activeSelf);
		StandIn.Frames(15);
		Assert.True(noThanks.activ.activeSelf);
		Assert.False(noThanks.gameObject.activeSelf);
		Assert.Empty(StandIn.Errors);
	}

	[Fact]
	public void ClaimVibratesOnlyWithEffectsOnAndPlaysConfettiOnlyWithMusicOn()
	{
		var shop = LayShop();
		GetData.db.lastSkinName = "Red";
		// Effects off suppress the haptic; music off later suppresses the confetti and the coin
		// sound.
		GetData.db.effect = false;
		shop.Claim();
		Assert.Null(MMVibrationManager.LastHaptic);
		Assert.True(shop.confetti.isPlaying);

		shop.confetti.Stop();
		GetData.db.effect = true;
		GetData.db.music = false;
		shop.Claim();
		Assert.NotNull(MMVibrationManager.LastHaptic);
		Assert.False(shop.confetti.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("skinRed"));
		// Only the burst of the claim with music on plays the coin sound.
		Assert.Equal(2, shop.trCoin.GetComponentsInChildren<ParticleSystem>().Length);
		Assert.Single(shop.trCoin.GetComponentsInChildren<SoundParticleSFX>());
		// The loaded resource has no SoundParticleSFX, so the one found sits on a copy under
		// trCoin.
		Assert.Null(UnityEngine.Resources.Load<ParticleSystem>("CoinParticleSound").GetComponent<SoundParticleSFX>());
	}

	[Fact]
	public void ADelayedUnlockOnAnInactivePanelIsDropped()
	{
		var shop = LayShop();
		shop.gameObject.SetActive(false);
		var log = Logged(() =>
		{
			shop.SpecificUnlock("Red", 0.1f);
			StandIn.Frames(20);
		});
		// An unlock scheduled on an inactive shop logs no error and sets no skin.
		Assert.DoesNotContain("Error", log);
		Assert.Null(GetData.db.lastSkinName);
		Assert.False(shop.showEndPanel.gameObject.activeSelf);
		Assert.Empty(StandIn.Errors);
	}

	// Job 8.
	[Fact]
	public void HudWidgetsShowTheWalletFillsFadesTutorialMovesSkinsAndGround()
	{
		PlayerPrefs.SetInt("Punganew", 5);
		Make<Player>();
		Make<PlayerScript>();
		var coins = Make<CoinText>();
		coins.txt = Make<Text>("coinsText");
		coins.Refresh();
		Assert.Equal("5", coins.txt.text);
		StandIn.PressMouse(2);
		StandIn.Frame();
		coins.Refresh();
		// 5 + 999 = 1004 after button 2.
		Assert.Equal("1004", coins.txt.text);

		var bar = Make<HealthBar>();
		bar.imgFill = Make<Image>("fill");
		bar.imgRedFill = Make<Image>("red");
		bar.SetFill(0.5f);
		Assert.Equal(0.5f, bar.imgFill.fillAmount);
		StandIn.Frames(60);
		Assert.Equal(0.9f, bar.imgRedFill.fillAmount, 3);
		bar.SetFill(0.7f);
		Assert.Equal(0.7f, bar.imgFill.fillAmount);
		// Setting the fill again brings the red fill to the new value at once, here 0.7.
		Assert.Equal(0.7f, bar.imgRedFill.fillAmount);

		var icon = Make<IconEffect>();
		icon.icon = Make<Image>("icon");
		icon.cg = Make<CanvasGroup>("speech");
		icon.cg.alpha = 0f;
		icon.spr = new[] { Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero) };
		// SetSpeech shows sprite 0 at full alpha, which fades to about half over 30 frames.
		icon.SetSpeech();
		Assert.Same(icon.spr[0], icon.icon.sprite);
		Assert.Equal(1f, icon.cg.alpha);
		StandIn.Frames(30);
		Assert.InRange(icon.cg.alpha, 0.4f, 0.6f);

		var tutorialObject = Hidden("tutorial");
		var fade = tutorialObject.AddComponent<CanvasGroup>();
		fade.alpha = 0f;
		var tutorial = tutorialObject.AddComponent<TutorialScript>();
		tutorial.txt = Make<Text>("tutorialText");
		tutorial.objFinger = Make<Animator>("finger").gameObject;
		tutorialObject.SetActive(true);
		tutorial.StartTutorial(TutorialScript.Tutorial.Tap);
		StandIn.Frames(40);
		Assert.Equal(1f, fade.alpha);
		Assert.Equal("TAP\nTO INTERACT", tutorial.txt.text);
		// A tap sets shootDone, and the tutorial then fades out.
		StandIn.PressMouse(0);
		StandIn.Frame();
		Assert.True(tutorial.shootDone);
		StandIn.Frames(40);
		Assert.True(fade.alpha <= 0.01f);
		// Drag turns the finger animator off and DragLR turns it back on.
		tutorial.StartTutorial(TutorialScript.Tutorial.Drag);
		StandIn.Frame();
		Assert.False(tutorial.animFinger.enabled);
		tutorial.StartTutorial(TutorialScript.Tutorial.DragLR);
		StandIn.Frame();
		Assert.Equal("MOVE LEFT AND RIGHT\nTO AVOID OBSTACLES", tutorial.txt.text);
		Assert.True(tutorial.animFinger.enabled);

		var mover = Make<MoveTo>();
		mover.b = new Vector3(1f, 2f, 3f);
		mover.Move();
		StandIn.Frames(30);
		Assert.Equal(mover.b, mover.transform.localPosition);

		var level = Make<LevelScript>();
		level.skins = new[] { Hidden("skin0").AddComponent<SkinManager>(), Hidden("skin1").AddComponent<SkinManager>() };
		foreach (var skin in level.skins)
		{
			skin.myHeadSkin = Hidden("head");
		}
		PlayerPrefs.SetInt("skinId", 1);
		Make<HatsScript>();
		StandIn.Frame();
		// skinId 1 shows skin 1 with its head skin and leaves skin 0 hidden.
		Assert.True(level.skins[1].gameObject.activeSelf && level.skins[1].myHeadSkin.activeSelf);
		Assert.False(level.skins[0].gameObject.activeSelf);

		var ground = Make<GroundScript>();
		ground.transform.localScale = new Vector3(1f, 1f, 10f);
		GroundScript.width = 3f;
		// x becomes width 3, and z goes from 10 to 15 for the argument 5.
		GroundScript.SetSacle(5f);
		Assert.Equal(new Vector3(3f, 1f, 15f), ground.transform.localScale);

		var blank = EmptySprite.Get();
		Assert.Same(blank, EmptySprite.Get());
		Assert.True(EmptySprite.IsEmptySprite(blank));
		Assert.False(EmptySprite.IsEmptySprite(icon.spr[0]));

		var items = Enumerable.Range(0, 10).ToList();
		// Shuffle keeps the same ten elements, which is checked by sorting.
		items.Shuffle();
		Assert.Equal(Enumerable.Range(0, 10), items.OrderBy(i => i));
		// Rotating (3, 4) by 90 degrees gives (-4, 3).
		var turned = new Vector2(3f, 4f).Rotate(90f);
		Assert.Equal(-4f, turned.x, 5);
		Assert.Equal(3f, turned.y, 5);
		Assert.Empty(StandIn.Errors);
	}
}
