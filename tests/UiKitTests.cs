/*
 * Tests drive the UI components of a Unity game through scripted frames and check what each leaves
 * on screen or in static state. Almost every test builds its own objects with the helpers at the
 * bottom, sets static data, runs one or more frames with StandIn, and then asserts on colours,
 * sizes, texts, active flags or the loaded scene. Many components hold a static scr instance or
 * read Data and StaticData, so the constructor clears all of these before each test. Objects are
 * often created inactive and configured first, because the components read their fields when the
 * object becomes active.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using MoreMountains.NiceVibrations;
using StandardAssets;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Resources = StandardAssets.Resources;
using Scene = StandardAssets.Scene;

public class UiKitTests
{
	// Palette rows read entries 3n..3n+2: Purple is entries 6 and 7, Red entries 0 to 2.
	static readonly Color Purple0 = new Color(161f / 256f, 0f, 192f / 256f), Purple1 = new Color(210f / 256f, 0f, 203f / 256f);

	/// <summary>
	/// xUnit builds a new instance for each test, so this constructor runs before every one and
	/// clears the static singletons and flags that an earlier test could have left set.
	/// </summary>
	public UiKitTests()
	{
		StandIn.Reset();
		Resources.scr = null; Fade.scr = null; GameScript.scr = null; StaticObjects.scr = null;
		CanvasChecker.scr = null; DeveloperOnly.scr = null; GameManager.scr = null;
		Scene.scr = null; Scene.hasWon = false;
		StaticData.maxInterstitial = Initialize.hapticReady = false;
		// scriptExists is a private static on Initialize, so it can only be reset through
		// reflection; if it stays true, the once-only check in InitializeSetsUpOnce... would be
		// skipped.
		typeof(Initialize).GetField("scriptExists", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Data.level = 0;
		// A fresh array sized to GameConfig.levelCount keeps levelCompleted marks from one test
		// out of the next.
		Data.levelCompleted = new int[GameConfig.levelCount];
		GameObjects.levelInterface = GameObjects.endBar = null;
		MMVibrationManager.LastHaptic = null;
	}

	// Job 9: the button's layers take its palette row, its icon and a label sized to the button.
	[Fact]
	public void ActivatedButtonTakesPaletteRowIconAndLabel()
	{
		var res = MakeResources();
		var bs = MakeButton(transparent: false);
		// The label size below follows the button's height: 80 here gives fontSize 80. The
		// background is expected to be a 200 by 200 square, matching the width.
		bs.rect.sizeDelta = new Vector2(200, 80);
		bs.Activate(true);

		var b = bs.button;
		Assert.Equal(Purple0, Block(b.background[0]).color);
		Assert.Equal(Purple1, b.background[0].transform.parent.GetChild(0).GetComponent<Image>().color);
		Assert.Equal(new Vector2(200, 200), Block(b.background[0]).rectTransform.sizeDelta);
		Assert.Same(res.valtaro.back, Block(b.front[0]).sprite);
		Assert.True(b.icons[0].activeSelf);
		Assert.Same(res.valtaro.haptic, Block(b.icons[0]).sprite);
		// The button's text was set as "Play_Now"; the assert shows the underscore shown as a
		// space.
		Assert.Equal("Play Now", b.buttonText.text);
		Assert.Equal(80, b.buttonText.fontSize);
		Assert.Equal(Color.white, b.buttonText.color);

		// SetText replaces the label directly, with no palette or size change.
		b.SetText("Retry");
		Assert.Equal("Retry", b.buttonText.text);
	}

	[Fact]
	public void TransparentButtonHasLightGreyLayersAndTextInItsColour()
	{
		MakeResources();
		var bs = MakeButton(transparent: true);
		bs.Activate(true);

		var b = bs.button;
		// A transparent button swaps the palette's background pair for fixed greys. Its back layer
		// and label take Purple0 instead.
		Assert.Equal(new Color(231f / 256f, 231f / 256f, 231f / 256f), Block(b.background[0]).color);
		Assert.Equal(new Color(213f / 256f, 213f / 256f, 213f / 256f), b.background[0].transform.parent.GetChild(0).GetComponent<Image>().color);
		Assert.Equal(Purple0, Block(b.back[0]).color);
		Assert.Null(Block(b.front[0]).sprite);
		Assert.Equal(Purple0, b.buttonText.color);
	}

	// Job 10: canvases and their children are found by name suffix; StaticObjects opens panels through Scene.
	[Fact]
	public void CanvasesFoundBySuffixAndPanelsOpenedThroughScene()
	{
		var menu = new GameObject("MainMenu");
		var level = Child(menu, "HudLevel");
		var coins = Child(menu, "TopCoins");
		var settings = new GameObject("UISettings");
		var game = new GameObject("UIGame");
		var shop = Child(game, "ItemShop");
		var map = Child(game, "WorldMap");
		// Awake adds CanvasChecker to an inactive object, so the canvases array is set before the
		// component's Awake runs on activation.
		var checker = Awake<CanvasChecker>("Canvases", c => c.canvases = new[] { menu, settings, game });

		// Each child is matched by the end of its name: HudLevel for level, TopCoins for coins,
		// ItemShop for shop and WorldMap for map.
		Assert.Equal(new[] { menu, settings, game, level, coins, shop, map },
			new[] { checker.menu, checker.settings, checker.game, checker.level, checker.coins, checker.shop, checker.map });
		Assert.Same(level, GameObjects.levelInterface);

		settings.SetActive(false);
		map.SetActive(false);
		var panels = new GameObject("Panels").AddComponent<Scene.Panels>();
		(panels.settings, panels.menu, panels.game, panels.worldMap) = (checker.settings, checker.menu, checker.game, checker.map);
		var statics = new GameObject("StaticObjects").AddComponent<StaticObjects>();
		// Adding StaticObjects leaves Scene.current at the menu, which is the starting point for
		// the menu and settings presses below.
		Assert.Same(Scene.menu, Scene.current);

		// Menu pressed in the menu goes on to the map.
		statics.OpenMenu();
		Assert.False(menu.activeSelf);
		Assert.True(map.activeSelf);
		Assert.Same(Scene.worldMap, Scene.current);
		// Settings shown over it becomes current, so the next press hides it.
		statics.OpenSettings();
		Assert.True(settings.activeSelf);
		Assert.Same(Scene.settings, Scene.current);
		statics.OpenSettings();
		Assert.False(settings.activeSelf);
		Assert.Same(Scene.worldMap, Scene.current);
	}

	// Job 11: the first play fades the overlay to opaque, then the fade's event reloads "Game".
	[Fact]
	public void FirstPlayFadesToOpaqueThenReloadsGame()
	{
		StandIn.SceneNames = new[] { "Menu", "Game" };
		var overlay = MakeFade();
		var gs = new GameObject("GameScript").AddComponent<GameScript>();

		gs.StartGame();
		Assert.Equal(1, StaticData.play);
		// Ten frames of 0.05 s is 0.5 s, and alpha near 0.5 puts the whole fade at about one
		// second.
		StandIn.Frames(10, 0.05f);
		Assert.InRange(overlay.color.a, 0.45f, 0.55f);

		// Fifteen more frames bring the total to 1.25 s, past the end of the fade. By then the
		// reload to build index 1, "Game", has destroyed the GameScript object, so it tests false.
		StandIn.Frames(15, 0.05f);
		Assert.Equal(1f, overlay.color.a);
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.False(gs);
		Assert.Empty(StandIn.Errors);
	}

	[Fact]
	public void LaterPlayVibratesAndOpensWinPanel()
	{
		// With play at 2 the call counts it up to 3 and takes the later-play branch, and vibration
		// 1 allows the haptic.
		StaticData.play = 2;
		StaticData.vibration = 1;
		var gs = MakeGameScript();

		gs.StartGame();

		Assert.Equal(3, StaticData.play);
		Assert.Equal(HapticTypes.MediumImpact, MMVibrationManager.LastHaptic);
		Assert.True(gs.valtaro.winPanel.activeSelf);
		Assert.False(gs.valtaro.losePanel.activeSelf);
	}

	[Fact]
	public void OtherResultOpensLosePanelAndMaxLeavesReloadToInterstitial()
	{
		StandIn.SceneNames = new[] { "Menu", "Game" };
		StaticData.max = 1;
		MakeFade();
		var gs = MakeGameScript();

		// Any value other than 1 opens the lose panel. The win test below passes 1f and opens the
		// win panel.
		gs.Option(0.5f);
		Assert.True(gs.valtaro.losePanel.activeSelf);
		Assert.False(gs.valtaro.winPanel.activeSelf);

		gs.End(0.5f);
		// Nine frames is 0.45 s, still inside the 0.5 s delay, so nothing has been flagged yet.
		StandIn.Frames(9, 0.05f);
		Assert.False(StaticData.maxInterstitial);
		// 0.5 s delay, then about 1 s of fade.
		StandIn.Frames(30, 0.05f);
		Assert.True(StaticData.maxInterstitial);
		// With max at 1, the end of the fade sets maxInterstitial and the active scene stays at
		// index 0 instead of reloading.
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void SkinCloseHidesSkinPanelAfterTheBounce()
	{
		var gs = MakeGameScript();
		// SkinClose looks for the bouncing Close button under the skin panel and hides the panel
		// only once that bounce has played.
		Child(gs.valtaro.skinPanel, "Close").AddComponent<BounceButtons>();

		gs.SkinClose();
		Assert.True(gs.valtaro.skinPanel.activeSelf);
		StandIn.Frames(20);
		Assert.False(gs.valtaro.skinPanel.activeSelf);
	}

	[Fact]
	public void GameSceneInitHidesNoAdsButtonsWithoutNoAds()
	{
		StaticData.noAds = false;
		// BounceButton names the sprite after the button, and GameSceneInit picks out the no-ads
		// button by its sprite name.
		var noAds = BounceButton("remove_no_ads");
		var play = BounceButton("play");
		new GameObject("GameSceneInit").AddComponent<GameSceneInit>();

		StandIn.Frame();

		Assert.False(noAds.activeSelf);
		Assert.True(play.activeSelf);
	}

	// Job 12: the panel shows on enable, the haptic toggle redraws the buttons, the privacy page opens.
	[Fact]
	public void SettingsShowPanelToggleHapticAndOpenPrivacyPage()
	{
		MakeResources();
		var sound = MakeButton(false);
		var haptic = MakeButton(false);
		// buttonOn and vibration 1 agree at the start, so one Haptic toggle must turn both off and
		// redraw the icon as hidden.
		haptic.buttonOn = true;
		StaticData.vibration = 1;
		var telbetor = new GameObject("TelbetorPanel");
		var settings = Awake<SettingsScript>("Settings", s => {
			// Only the valtaro version's panel is expected to show on enable. The telbetor panel
			// starts active and is hidden.
			s.valtaro = new SettingsScript.Version { settings = Hidden("ValtaroPanel"), soundButton = sound, hapticButton = haptic };
			s.lion = new SettingsScript.Version { settings = Hidden("LionPanel") };
			s.telbetor = new SettingsScript.Version { settings = telbetor };
		});
		Assert.True(settings.valtaro.settings.activeSelf);
		Assert.False(telbetor.activeSelf);

		settings.ChangeOption((int) SettingsScript.Option.Haptic);
		Assert.Equal(0, StaticData.vibration);
		Assert.False(haptic.buttonOn);
		Assert.False(haptic.button.icons[0].activeSelf);
		// The sound button is not touched by the haptic toggle, so it still shows as on.
		Assert.True(sound.buttonOn);

		settings.ChangeOption((int) SettingsScript.Option.PrivacyPolicy);
		// Application.lastURL records the page the privacy option asked to open.
		Assert.Equal("https://privacy-three.example/policy", Application.lastURL);
	}

	// Job 13: stage points laid out in a centred row, the first lit, and the light moves on.
	[Fact]
	public void StagePointsLaidOutInARowWithTheLightMovingOn()
	{
		var stages = MakeStages();
		// With three points the row is centred on x 0 with a 0.09 spacing, at height 980/1920 and
		// z 1.
		stages.Initialize(3);

		var p = stages.stagePointScripts;
		Assert.Equal(3, p.Count);
		Assert.True(new Vector3(-0.09f, 980 / 1920f, 1) == p[0].transform.localPosition);
		Assert.True(new Vector3(0.09f, 980 / 1920f, 1) == p[2].transform.localPosition);
		Assert.Equal(new[] { true, false, false }, p.ConvertAll(Lit));

		stages.ActivateNextStage();
		Assert.Equal(new[] { false, true, false }, p.ConvertAll(Lit));
	}

	[Fact]
	public void NextStagePastTheLastDoesNothingMore()
	{
		var stages = MakeStages();
		stages.Initialize(2);

		stages.ActivateNextStage();
		stages.ActivateNextStage();
		// The third call goes past the last of two points. currentStage stops at 2 and every point
		// is shown as off.
		stages.ActivateNextStage();

		Assert.Equal(2, stages.currentStage);
		Assert.Equal(new[] { false, false }, stages.stagePointScripts.ConvertAll(Lit));
	}

	// Job 14: labels and colours.
	[Fact]
	public void LevelTextShowsLevelInGameAndLevelCountOnMap()
	{
		// Level 3 is shown as "lv 4", one more than the stored value. The map text adds " - 30"
		// after it.
		Data.level = 3;
		GameObjects.levelInterface = new GameObject("Level");
		var panels = new GameObject("Panels").AddComponent<Scene.Panels>();
		(panels.game, panels.worldMap) = (new GameObject("Game"), new GameObject("Map"));
		// The world map is hidden while the first label gets its frame, which gives the in-game
		// text. It is shown again before the second label's frame, which gives the map text.
		panels.worldMap.SetActive(false);
		var inGame = Label<LevelText>();
		StandIn.Frame();
		panels.worldMap.SetActive(true);
		var onMap = Label<LevelText>();
		StandIn.Frame();

		Assert.Equal("lv 4", inGame.text);
		Assert.Equal("lv 4 - 30", onMap.text);
	}

	[Fact]
	public void CompletedLevelGivesWhiteTextDarkShadowAndHalfClearImage()
	{
		Data.level = 2;
		// Marking the current level as completed is what switches the text to white, the shadow to
		// dark grey and the image to half-clear white.
		Data.levelCompleted[2] = 1;
		var text = Label<TextScript>();
		text.color = Color.black;
		var shadow = Child(text.gameObject, "Shadow").AddComponent<Text>();
		text.GetComponent<TextScript>().textShadow = text.gameObject.AddComponent<UIShadow>();
		var image = new GameObject("Panel").AddComponent<Image>();
		image.gameObject.AddComponent<TransparentImageColor>();

		StandIn.Frame();

		Assert.Equal(Color.white, text.color);
		Assert.Equal(new Color(.2784314f, .2784314f, .2784314f), shadow.color);
		Assert.Equal(new Color(1, 1, 1, .5f), image.color);
	}

	[Fact]
	public void VersionStartCoverAndEndBarFollowSettingsAndDesign()
	{
		Config.DesignVersion.uiEndPanelDesign = UIEndPanelDesign.Bar;
		Config.DesignVersion.uiColorDesign = UIColorDesign.Mono;
		var version = Label<VersionsText>();
		var start = new GameObject("Start").AddComponent<StartCondition>();
		start.image = new GameObject("Cover").AddComponent<Image>();
		var design = new GameObject("EndBar").AddComponent<LevelBarDesign>();
		(design.round, design.bar, design.without) = (new GameObject("Round"), Hidden("Bar"), new GameObject("Without"));
		design.endBarText = new[] { new GameObject("EndText").AddComponent<Text>() };
		var levelBar = new GameObject("LevelBar").AddComponent<LevelBarScript>();
		(levelBar.mono, levelBar.inner, levelBar.outer) = (Hidden("Mono"), new GameObject("Inner"), new GameObject("Outer"));

		StandIn.Frame();

		Assert.Equal(GameSettings.version, version.text);
		Assert.Equal(Color.black, start.image.color);
		Assert.Equal(new[] { false, true, false }, new[] { design.round.activeSelf, design.bar.activeSelf, design.without.activeSelf });
		Assert.Equal(new[] { true, false, false }, new[] { levelBar.mono.activeSelf, levelBar.inner.activeSelf, levelBar.outer.activeSelf });
	}

	[Fact]
	public void EndBarShowsItsOutcomeTextAndTheLevelAfterAWinAndTheNextAfterALoss()
	{
		Data.level = 3;
		var game = new GameObject("UIGame");
		// HudLevel is created hidden. CanvasChecker still finds it by suffix and stores it as
		// GameObjects.levelInterface.
		Child(game, "HudLevel").SetActive(false);
		Awake<CanvasChecker>("Canvases", c => c.canvases = new[] { game });
		new GameObject("Panels").AddComponent<Scene.Panels>().game = game;
		var gs = MakeGameScript();
		(Text label, Text outcome) EndBar(GameObject panel, EndOutcome outcome)
		{
			var bar = Child(panel, "EndBar");
			var design = bar.AddComponent<LevelBarDesign>();
			design.endOutcome = outcome;
			(design.round, design.bar, design.without) = (Child(bar, "Round"), Child(bar, "Bar"), Child(bar, "Without"));
			design.endBarText = new[] { Child(bar, "Outcome").AddComponent<Text>() };
			// Each end bar gets its own LevelText label and outcome text, so the win and lose
			// panels can be checked apart.
			return (Label<LevelText>(bar), design.endBarText[0]);
		}
		var win = EndBar(gs.valtaro.winPanel, EndOutcome.Win);
		var lose = EndBar(gs.valtaro.losePanel, EndOutcome.Lose);

		gs.Option(1f);
		StandIn.Frame();
		// After the win, with Data.level 3, the label reads "lv 3". After the loss it reads "lv
		// 4".
		Assert.Equal("lv 3", win.label.text);
		Assert.NotEmpty(win.outcome.text);

		gs.Option(0f);
		StandIn.Frame();
		Assert.Equal("lv 4", lose.label.text);
		Assert.NotEmpty(lose.outcome.text);
		Assert.NotEqual(win.outcome.text, lose.outcome.text);
		Assert.Empty(StandIn.Errors);
	}

	[Fact]
	public void IconShadowAndSetColorsTakeTheResources()
	{
		var res = MakeResources();
		var shadow = Hidden("Shadow");
		shadow.AddComponent<Image>();
		var icon = new GameObject("Icon").AddComponent<IconScript>();
		icon.uiShadow = shadow.AddComponent<UIShadow>();

		// Init with the second argument true activates the shadow and gives its image the same
		// haptic sprite as the icon.
		icon.Init(UIIcon.Haptic, true);
		Assert.True(shadow.activeSelf);
		Assert.Same(res.valtaro.haptic, shadow.GetComponent<Image>().sprite);

		var set = new GameObject("Colours").AddComponent<SetColor>();
		Image Img() => new GameObject("Layer").AddComponent<Image>();
		(set.background, set.back, set.front, set.icon, set.gloss) = (new[] { Img() }, new[] { Img() }, new Image[0], new[] { Img() }, new Image[0]);
		set.SetColors(UIColors.Red);
		Assert.Equal(new Color(193f / 256f, 3f / 256f, 19f / 256f), set.background[0].color);
		Assert.Equal(new Color(44f / 256f, 71f / 256f, 130f / 256f), set.back[0].color);
		Assert.Equal(new Color(34f / 256f, 195f / 256f, 193f / 256f), set.icon[0].color);
	}

	[Fact]
	public void GlossStretchesAndGlowEasesTowardItsEndColour()
	{
		var gloss = new GameObject("Gloss").AddComponent<vfxGloss>();
		var glowImage = new GameObject("Glow").AddComponent<Image>();
		var glow = glowImage.gameObject.AddComponent<vfxGlow>();
		(glow.startColor, glow.endColor, glow.startAnimate) = (Color.black, Color.white, true);
		// One frame lets the glow read its start colour before the gloss is given its start value
		// and set going.
		StandIn.Frame();
		gloss.SetStart(0.5f);
		gloss.startAnimate = true;

		StandIn.Frames(60);

		// After 60 frames the gloss has finished stretching to x 0.5, y 1.2.
		Assert.True(new Vector3(0.5f, 1.2f, 0) == gloss.transform.localScale);
		// 3 * dt of the gap per frame: about 96% of the way after 61 frames.
		Assert.InRange(glowImage.color.r, 0.9f, 0.99f);
	}

	// Job 15: the gradient's bottom and top rows are the sky swatches, or colorBottom and colorTop.
	[Fact]
	public void GradientRunsFromBottomToTopColourOrSkySwatches()
	{
		var sky = Gradient(g => (g.sky, g.skyColor) = (true, UIGradient.SkyColor.orange));
		var plain = Gradient(g => (g.colorBottom, g.colorTop) = (Color.red, Color.green));

		// One frame lets each UIGradient build its texture. Row 0 is the bottom colour and row 255
		// the top.
		StandIn.Frame();

		var swatches = Config.DesignVersion.backgroundColor;
		Assert.True(swatches.lighterorange.color == Pixel(sky, 0));
		Assert.True(swatches.orange.color == Pixel(sky, 255));
		Assert.True(Color.red == Pixel(plain, 0));
		Assert.True(Color.green == Pixel(plain, 255));
	}

	// Job 16: start-up settings once, kept objects across scene loads.
	[Fact]
	public void InitializeSetsUpOnceAndStaticObjectsSurviveSceneLoads()
	{
		// Starting from Flat makes the switch to Skybox visible as Initialize's own change.
		RenderSettings.ambientMode = AmbientMode.Flat;
		var init = new GameObject("Initialize").AddComponent<Initialize>();
		var statics = new GameObject("StaticObjects").AddComponent<StaticObjects>();

		Assert.Equal(60, Application.targetFrameRate);
		// distanceRecord is drawn at random, so only its range can be checked.
		Assert.InRange(StaticData.distanceRecord, 8000, 14999);
		Assert.True(Initialize.hapticReady);
		Assert.Equal(AmbientMode.Skybox, RenderSettings.ambientMode);

		StaticData.distanceRecord = 0;
		new GameObject("Initialize").AddComponent<Initialize>();
		// A second Initialize leaves the reset record at 0, so the start-up code did not run
		// again. The second StaticObjects destroys itself and tests false.
		Assert.Equal(0, StaticData.distanceRecord);
		Assert.False(new GameObject("StaticObjects").AddComponent<StaticObjects>());

		// After loading another scene, both first instances still exist, so they were kept across
		// the load.
		SceneManager.LoadScene(1);
		Assert.True(init);
		Assert.True(statics);
	}

	[Fact]
	public void ImageFadeInWidensForLanguagePopsInAndFadesIn()
	{
		StaticData.language = 1;
		var go = new GameObject("Title", typeof(RectTransform));
		var rect = (RectTransform) go.transform;
		rect.sizeDelta = new Vector2(200, 100);

		go.AddComponent<ImageFadeIn>();
		// With language 1 the width grows from 200 to 290 while the height stays at 100. The group
		// starts invisible at half scale.
		Assert.True(new Vector2(290, 100) == rect.sizeDelta);
		Assert.Equal(0f, go.GetComponent<CanvasGroup>().alpha);
		Assert.Equal(0.5f, go.transform.localScale.x);

		// 0.2 s up to 110%, then 0.4 s back.
		var group = go.GetComponent<CanvasGroup>();
		StandIn.Frames(12);
		// Twelve frames reach the top of the pop at about 110% scale, while alpha is only at 0.4
		// and input is still blocked.
		Assert.InRange(go.transform.localScale.x, 1.09f, 1.1f);
		Assert.Equal(0.4f, group.alpha, 1e-4f);
		Assert.False(group.interactable || group.blocksRaycasts);
		StandIn.Frames(30);
		Assert.Equal(1f, go.transform.localScale.x);
		Assert.Equal(1f, group.alpha);
		Assert.True(group.interactable && group.blocksRaycasts);
	}

	[Fact]
	public void DeveloperOnlySavesScreenshotOnP()
	{
		// The screenshot is written relative to the current directory, so the test works in an
		// empty temp folder. The finally block restores the old directory and deletes the folder
		// even if an assert fails.
		var dir = Directory.CreateTempSubdirectory().FullName;
		var cwd = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(dir);
		try {
			new GameObject("Developer").AddComponent<DeveloperOnly>();
			StandIn.Frame();
			Assert.False(Directory.Exists("Screenshots"));

			StandIn.PressKey(KeyCode.P);
			StandIn.Frame();
			Assert.Single(Directory.GetFiles(Path.Combine(dir, "Screenshots"), "Screenshot*.png"));
		} finally {
			Directory.SetCurrentDirectory(cwd);
			Directory.Delete(dir, true);
		}
	}

	/// <summary>
	/// The component's Awake is held back until the object is activated after layout has filled its
	/// fields, so Awake sees the test's values.
	/// </summary>
	static T Awake<T>(string name, System.Action<T> layout) where T : Component
	{
		var go = Hidden(name);
		var c = go.AddComponent<T>();
		layout(c);
		go.SetActive(true);
		return c;
	}

	static GameObject Hidden(string name)
	{
		// A RectTransform is added because UI components such as buttons, titles and canvases read
		// it. The object stays inactive until the caller turns it on.
		var go = new GameObject(name, typeof(RectTransform));
		go.SetActive(false);
		return go;
	}

	static GameObject Child(GameObject parent, string name)
	{
		var go = new GameObject(name);
		// With worldPositionStays false, the child keeps its local position, rotation and scale
		// under the parent.
		go.transform.SetParent(parent.transform, false);
		return go;
	}

	static DataBlock Block(GameObject go) => go.GetComponent<DataBlock>();

	/// <summary>
	/// Each button layer is a child holding a DataBlock. Block reads that component back for its
	/// colour, sprite and size.
	/// </summary>
	static GameObject Layer(GameObject parent, string name) => Child(parent, name).AddComponent<DataBlock>().gameObject;

	static Resources MakeResources()
	{
		var res = new GameObject("Resources").AddComponent<Resources>();
		res.valtaro = new Resources.Icons { haptic = new Sprite { name = "haptic" }, back = new Sprite { name = "back" } };
		// Two fonts are supplied so that a font lookup by index finds an entry.
		res.fonts = new[] { new Font(), new Font() };
		return res;
	}

	// A Purple haptic button: background under a frame whose child 0 is the blur image.
	static ButtonScript MakeButton(bool transparent) => Awake<ButtonScript>("Button", bs => {
		var frame = Child(bs.gameObject, "Frame");
		frame.AddComponent<Image>();
		Child(frame, "Blur").AddComponent<Image>();
		// The icon array holds two layers and icons one. Only icons[0] is checked for its active
		// state and sprite.
		bs.button = new StandardAssets.Button {
			uiColor = UIColors.Purple, iconOn = true, uiIcon = UIIcon.Haptic, transparentButton = transparent, text = "Play_Now",
			background = new[] { Layer(frame, "Background") },
			back = new[] { Layer(bs.gameObject, "Back") },
			front = new[] { Layer(bs.gameObject, "Front") },
			icons = new[] { Layer(bs.gameObject, "Icons") },
			icon = new[] { Layer(bs.gameObject, "Icon0"), Layer(bs.gameObject, "Icon1") },
		};
	});

	static Image MakeFade()
	{
		// The Image is added before Fade, so Fade finds it on the same object when it starts.
		var image = new GameObject("Fade").AddComponent<Image>();
		image.gameObject.AddComponent<Fade>();
		return image;
	}

	static GameScript MakeGameScript()
	{
		var gs = new GameObject("GameScript").AddComponent<GameScript>();
		// The win and lose panels start hidden so the tests can see which one a result opens. The
		// skin panel starts shown so SkinClose has something to hide.
		gs.valtaro = new GameScript.Version { winPanel = Hidden("Win"), losePanel = Hidden("Lose"), skinPanel = new GameObject("Skin") };
		return gs;
	}

	static GameObject BounceButton(string sprite)
	{
		var go = new GameObject(sprite);
		go.AddComponent<Image>().sprite = new Sprite { name = sprite };
		go.AddComponent<BounceButtons>();
		return go;
	}

	static StageScript MakeStages()
	{
		// The stage row reads GameManager through its static scr, so one is set up before the row
		// is built.
		GameManager.scr = Hidden("GameManager").AddComponent<GameManager>();
		var prefab = StandIn.Prefab("StagePoint");
		var point = prefab.AddComponent<StagePointScript>();
		(point.stageON, point.stageOFF) = (Child(prefab, "On"), Child(prefab, "Off"));
		// The prefab starts with On hidden, so each point laid out starts unlit until the row
		// lights the first.
		point.stageON.SetActive(false);
		return Awake<StageScript>("Stages", s => {
			Child(s.gameObject, "Top");
			s.stagePointB = prefab;
			s.stagePointScripts = new List<StagePointScript>();
		});
	}

	/// <summary>
	/// A point counts as lit only when its On child is shown and its Off child hidden. Any other
	/// mix is false.
	/// </summary>
	static bool Lit(StagePointScript s) => s.stageON.activeSelf && !s.stageOFF.activeSelf;

	static Text Label<T>(GameObject parent = null) where T : Component
	{
		// Text is added before T, so the label component finds its Text when it wakes. A null
		// parent leaves the label at the scene root.
		var text = new GameObject(typeof(T).Name).AddComponent<Text>();
		text.transform.SetParent(parent?.transform, false);
		text.gameObject.AddComponent<T>();
		return text;
	}

	static RawImage Gradient(System.Action<UIGradient> setup)
	{
		var image = new GameObject("Sky").AddComponent<RawImage>();
		// The setup action runs on the freshly added UIGradient before its first frame, which is
		// when it builds the texture from these fields.
		setup(image.gameObject.AddComponent<UIGradient>());
		return image;
	}

	/// <summary>
	/// This reads column 0 of the generated texture at row y. The cast assumes UIGradient gave the
	/// RawImage a Texture2D.
	/// </summary>
	static Color Pixel(RawImage image, int y) => ((Texture2D) image.texture).GetPixel(0, y);
}
