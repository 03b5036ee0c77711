/*
 * Tests the crowd runner's components with xUnit facts, each built from new objects. The
 * constructor clears StandIn and the shared statics (GameManager.scr, PlayerScript.scr,
 * VfxManager.scr, the meter list and MeterPart.last), so no fact sees another fact's scene. The
 * helpers build tagged stickmen, a player prefab and a GameManager with level prefabs. Each fact
 * then calls methods or sends trigger messages directly, steps frames with StandIn.Frame or
 * Frames, and asserts on positions, lists, states and PlayerPrefs. The job comments group the
 * facts into level setup, crowd movement, member drop-in and knock-away, obstacles, and the meter
 * at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELRIRIA;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CrowdGameTests
{
	public CrowdGameTests()
	{
		StandIn.Reset();
		GameManager.scr = null;
		PlayerScript.scr = null;
		VfxManager.scr = null;
		GameManager.allMeter = new List<MeterPart>();
		// MeterPart.last goes back to one fixed value before every fact, because the meter part
		// facts depend on where it starts.
		MeterPart.last = 99f;
	}

	static StickmanScript Stickman(GameObject m)
	{
		// The tag matters: the last fact shows that a meter part collects only colliders tagged
		// Stickman.
		m.tag = "Stickman";
		m.AddComponent<Animator>();
		m.AddComponent<BoxCollider>();
		m.AddComponent<Rigidbody>();
		m.AddComponent<CrowdMember>();
		return m.AddComponent<StickmanScript>();
	}

	// The player prefab: its crowd group on a child of its own, and members 0.5 apart in x.
	static GameObject PlayerPrefab(int members)
	{
		var prefab = StandIn.Prefab("Player");
		var player = prefab.AddComponent<PlayerScript>();
		var group = new GameObject("Group");
		group.transform.SetParent(prefab.transform, false);
		group.AddComponent<CrowdMember>();
		player.cg = group.AddComponent<GroupScript>();
		player.skin = group;
		// Members sit 0.5 apart in x, so two members make a crowd 0.5 wide, which the movement
		// fact uses.
		for (int i = 0; i < members; i++)
		{
			var m = new GameObject("Stickman" + i);
			m.transform.SetParent(prefab.transform, false);
			m.transform.localPosition = new Vector3(0.5f * i, 0f, 0f);
			Stickman(m);
		}
		return prefab;
	}

	static PlayerScript Crowd(int members)
	{
		// Returns the singleton that the instantiated copy set, not a component of the prefab, so
		// facts act on the live crowd.
		Object.Instantiate(PlayerPrefab(members));
		return PlayerScript.scr;
	}

	static GameManager LaidOutGameManager(int[] allLevels, int levels)
	{
		var gm = new GameObject("GameManager").AddComponent<GameManager>();
		gm.prefShop = StandIn.Prefab("Shop");
		gm.prefPlayer = PlayerPrefab(1);
		var level = StandIn.Prefab("Level");
		// Index 0 gets its own prefab named Level0 and every other index shares one prefab, so the
		// level start fact can tell by name that the first entry was used.
		gm.lvl = Enumerable.Range(0, levels).Select(i => i == 0 ? StandIn.Prefab("Level0") : level).ToArray();
		gm.allLevels = allLevels;
		return gm;
	}

	static Collider PlayerCollider()
	{
		var o = new GameObject("PlayerBody") { tag = "Player" };
		return o.AddComponent<BoxCollider>();
	}

	static MeshRenderer Renderer(GameObject o, int slots)
	{
		var mr = o.AddComponent<MeshRenderer>();
		mr.materials = Enumerable.Range(0, slots).Select(_ => new Material(Shader.Find("Standard"))).ToArray();
		return mr;
	}

	// Job 1
	[Fact]
	public void LevelStartMakesShopPlayerLevelPlayOrderAndEndLevels()
	{
		// Nineteen lvl entries and allLevels of 3, 5, 17 and 7.
		var gm = LaidOutGameManager(new[] { 3, 5, 17, 7 }, 19);

		StandIn.Frame();

		Assert.Empty(StandIn.Errors);
		Assert.Single(Object.FindObjectsOfType<GameObject>(), g => g.name == "Shop");
		Assert.Equal("Level0", GameManager.currentLevel.name);
		Assert.False(StandIn.IsPrefab(GameManager.currentLevel));
		// The player, and on the first run ever the copy that gives the first member.
		Assert.Equal(2, Object.FindObjectsOfType<PlayerScript>().Length);
		Assert.Equal(1, PlayerPrefs.GetInt("gamemanagerOnce"));
		// allLevel comes out as six entries: 3 first, 7 last, and the four allLevels values
		// between them in any order, checked here by sorting.
		Assert.Equal(6, GameManager.allLevel.Count);
		Assert.Equal(3, GameManager.allLevel[0]);
		Assert.Equal(7, GameManager.allLevel[5]);
		Assert.Equal(new[] { 3, 5, 7, 17 }, GameManager.allLevel.Skip(1).Take(4).OrderBy(i => i));
		// allLevels[2] = 17 end levels out of the 18 lvl indexes other than 17; the one left out
		// (list[0]) is never the last allLevels entry.
		Assert.Equal(17, gm.endLevel.Distinct().Count());
		Assert.All(gm.endLevel, i => Assert.InRange(i, 0, 18));
		Assert.DoesNotContain(17, gm.endLevel);
		Assert.Contains(7, gm.endLevel);
	}

	[Fact]
	public void LaterRunsMakeOnlyThePlayer()
	{
		// Setting gamemanagerOnce beforehand takes the later-run branch, so no extra player copy
		// is made.
		PlayerPrefs.SetInt("gamemanagerOnce", 1);
		LaidOutGameManager(new[] { 3, 5, 2, 7 }, 4);

		StandIn.Frame();

		Assert.Empty(StandIn.Errors);
		Assert.Single(Object.FindObjectsOfType<PlayerScript>());
	}

	[Fact]
	public void SpawnAddsAMemberAndSpawnFusesFromItsSecondCallOnceTutorialIsDone()
	{
		PlayerPrefs.SetInt("OnceTut", 1);
		var player = Crowd(2);
		player.tr.position = new Vector3(0f, 0f, 50f);
		var gm = new GameObject("GameManager").AddComponent<GameManager>();

		// Spawn with a prefab adds a live copy as the third member, after the prefab's own two.
		gm.Spawn(Stickman(StandIn.Prefab("Stickman")).gameObject);
		Assert.Equal(3, player.stickmans.Count);
		Assert.False(StandIn.IsPrefab(player.stickmans[2].gameObject));
		StandIn.Frame();

		// No member ran Init, and gpNo is 0: the members take the spline to the merge point.
		gm.Spawn();
		// The first bare Spawn starts no tween and the second tweens every member, which is the
		// rule that fusing starts from the second call.
		Assert.DoesNotContain(player.stickmans, s => LeanTween.isTweening(s.gameObject));
		gm.Spawn();
		Assert.All(player.stickmans, s => Assert.True(LeanTween.isTweening(s.gameObject)));
		// The crowd's own members merge at their parent's origin, where the crowd is.
		StandIn.Frames(30);
		Assert.All(player.stickmans.Take(2), s => Assert.InRange(s.transform.position.z, 49f, 51f));
	}

	[Fact]
	public void SkipLevelMovesTheFirstMemberToThePlayerInTheEditorOnly()
	{
		var player = Crowd(1);
		player.tr.position = new Vector3(0f, 0f, 50f);
		var member = player.stickmans[0];
		member.transform.position = new Vector3(3f, 0f, 0f);
		member.enemyTable = new List<EnemyScript>();
		var gm = new GameObject("GameManager").AddComponent<GameManager>();

		// Outside the editor SkipLevel leaves the member's position and enemyTable alone;
		// Application.isEditor is set only for the second call.
		gm.SkipLevel();
		Assert.True(member.transform.position == new Vector3(3f, 0f, 0f));
		Assert.NotNull(member.enemyTable);

		Application.isEditor = true;
		gm.SkipLevel();
		Assert.True(member.transform.position == player.tr.position);
		Assert.Null(member.enemyTable);
	}

	// Job 2
	[Fact]
	public void MovingCrowdSpeedsUpToTopSpeedKeepsToCentreAndRuns()
	{
		var player = Crowd(2);
		player.tr.position = new Vector3(1.5f, 0f, 0f);
		player.move = true;

		// The first 0.02 s frame takes two physics steps: speeds 0.01 and 0.02.
		StandIn.Frame(0.02f);
		// So z after the frame is their sum, 0.01 + 0.02 = 0.03.
		Assert.Equal(0.03f, player.tr.position.z, 1e-5f);
		// A crowd 0.5 wide (below C.minPlayerDistX) is pulled fully to x 0.
		Assert.Equal(0f, player.tr.position.x);
		Assert.All(player.stickmans, s => Assert.Equal((StickmanScript.State.Run, 1f), (s.state, s.porKlon)));

		// After 30 more frames the speed has reached its top, so one further frame moves between
		// C.playerSpeed and that plus one frame's C.playerSpeedUp.
		StandIn.Frames(30, 0.02f);
		float z = player.tr.position.z;
		StandIn.Frame(0.02f);
		Assert.InRange(player.tr.position.z - z, C.playerSpeed - 1e-5f, C.playerSpeed + C.playerSpeedUp * 0.02f + 1e-5f);

		// With move off the crowd stops in the same frame and every member turns Idle with porKlon
		// 0.
		player.move = false;
		z = player.tr.position.z;
		StandIn.Frame(0.02f);
		Assert.Equal(z, player.tr.position.z);
		Assert.All(player.stickmans, s => Assert.Equal((StickmanScript.State.Idle, 0f), (s.state, s.porKlon)));

		// Two members on one spot stand as one.
		player.stickmans[1].transform.position = player.stickmans[0].transform.position;
		StandIn.Frame(0.02f);
		Assert.Equal(z, player.tr.position.z);
		// Errors stays empty, so members on one spot raised nothing.
		Assert.Empty(StandIn.Errors);
	}

	[Fact]
	public void MiddleMouseButtonAdds999ToTheWalletOnce()
	{
		Crowd(1);
		PlayerPrefs.SetInt("Punganew", 1);

		// Button 0 leaves the wallet alone; button 2 over two frames adds 999 only once, 1 + 999 =
		// 1000 and not 1 + 2 × 999.
		StandIn.PressMouse(0);
		StandIn.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Punganew"));
		StandIn.PressMouse(2);
		StandIn.Frames(2);
		Assert.Equal(1000, PlayerPrefs.GetInt("Punganew"));
	}

	// Job 3
	[Fact]
	public void InitDropsAMemberInAndThePlayerReachingItKnocksItAway()
	{
		var player = Crowd(0);
		var group = player.cg;
		group.fMax = 2f;
		var member = Stickman(new GameObject("Stickman"));
		StandIn.Frame();
		group.listAll.Add(member);
		// gpNo is set by hand to match the one member put into listAll.
		group.gpNo = 1;

		member.Init();
		// Init raises the member to local y 0.65 + fMax 2 + 100 = 102.65 and starts a tween that
		// drops it.
		Assert.Equal(0.65f + 2f + 100f, member.transform.localPosition.y, 1e-4f);
		Assert.True(LeanTween.isTweening(member.gameObject));
		// It lands 3 to the side of the player and lives.
		player.tr.position = new Vector3(3f, 0f, 0f);
		StandIn.Frames(240);
		Assert.Equal(0.65f, member.transform.localPosition.y, 1e-3f);
		Assert.True(member.alive);
		Assert.Equal(1, group.gpNo);

		// A second Init, with the player now standing where the member is, must end in exactly one
		// death event; console output is redirected to read it.
		member.Init();
		player.tr.position = member.transform.position;
		var log = new StringWriter();
		var console = System.Console.Out;
		System.Console.SetOut(log);
		// The finally restores the console even if a frame throws, so later facts still print.
		try { StandIn.Frames(5); }
		finally { System.Console.SetOut(console); }

		Assert.Empty(StandIn.Errors);
		Assert.Single(log.ToString().Split('\n'), l => l.Contains("Event: Death"));
		Assert.DoesNotContain(member, group.listAll);
		Assert.Equal(0, group.gpNo);
		Assert.False(member.GetComponent<BoxCollider>().enabled);
		Assert.False(member.GetComponent<CrowdMember>().enabled);
		Assert.False(LeanTween.isTweening(member.gameObject));
		var rb = member.GetComponent<Rigidbody>();
		// Knock-away sends the body off at z 10, y between 3 and 6 and angular y 10, with its
		// collider and CrowdMember disabled and its tween stopped.
		Assert.Equal(10f, rb.velocity.z);
		Assert.InRange(rb.velocity.y, 3f, 6f);
		Assert.Equal(10f, rb.angularVelocity.y);
	}

	[Fact]
	public void TriggerCollectsALiveMemberAndKnocksAwayOneMeetingADeadOne()
	{
		var player = Crowd(3);
		var group = player.cg;
		StandIn.Frame();
		var (a, b, c) = (player.stickmans[0], player.stickmans[1], player.stickmans[2]);
		group.listAll.AddRange(player.stickmans);
		group.gpNo = 3;
		// Only b dropped in through Init; a and c are the prefab's own members.
		b.Init();

		// a meeting b, which dropped in through Init, collects b: b becomes a's child at its
		// origin and leaves listAll, a is no longer alive, and gpNo stays 3.
		a.SendMessage("OnTriggerEnter", b.GetComponent<BoxCollider>());
		Assert.Same(a.transform, b.transform.parent);
		Assert.True(b.transform.localPosition == Vector3.zero);
		Assert.DoesNotContain(b, group.listAll);
		Assert.False(a.alive);
		Assert.Equal(3, group.gpNo);

		// c meeting a, which is no longer alive, knocks c away: c leaves listAll and gpNo drops
		// from 3 to 2.
		c.SendMessage("OnTriggerEnter", a.GetComponent<BoxCollider>());
		Assert.DoesNotContain(c, group.listAll);
		Assert.Equal(2, group.gpNo);
		Assert.False(c.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void GroupStartStripsTheStickmanScriptsOfItsChildren()
	{
		var group = new GameObject("Group").AddComponent<GroupScript>();
		var member = new GameObject("Stickman");
		member.transform.SetParent(group.transform, false);
		Stickman(member);

		// Once the group has started, StickmanScript is gone from a child that was set up before
		// it.
		StandIn.Frame();

		Assert.Null(member.GetComponent<StickmanScript>());
	}

	// Job 4
	[Fact]
	public void BlockWallBurstsWhenThePlayerEntersAndResetRebuildsIt()
	{
		var wall = new GameObject("Wall");
		var pieces = new GameObject("Pieces");
		pieces.transform.SetParent(wall.transform, false);
		pieces.transform.localPosition = new Vector3(0f, 0f, 1f);
		var rbs = Enumerable.Range(0, 3).Select(i =>
		{
			var p = new GameObject("Piece" + i);
			p.transform.SetParent(pieces.transform, false);
			p.transform.localPosition = new Vector3(i, 0f, 0f);
			var rb = p.AddComponent<Rigidbody>();
			// Pieces start without gravity, so turning gravity on shows that the wall burst.
			rb.useGravity = false;
			return rb;
		}).ToArray();
		wall.AddComponent<BlockWall>();
		StandIn.Frame();

		// A collider that is not tagged Player leaves every piece as it was.
		wall.SendMessage("OnTriggerEnter", new GameObject("Enemy").AddComponent<BoxCollider>());
		Assert.All(rbs, rb => Assert.False(rb.useGravity));

		var body = PlayerCollider();
		body.transform.position = new Vector3(0f, 0f, -2f);
		// The velocity bounds below follow from 2000 × 0.02 / 1 = 40 and 3000 × 0.02 / 1 = 60,
		// negative because the player at z -2 is behind the pieces at z 1.
		wall.SendMessage("OnTriggerEnter", body);
		// 2000..3000 towards the player (-z), not child 0 (+z), over one 0.02 s step, mass 1.
		Assert.All(rbs, rb => Assert.True(rb.useGravity && rb.velocity.z <= -40f && rb.velocity.z >= -60f));
		Assert.True(pieces.GetComponent<BoxCollider>().isTrigger);

		// Piece 1 is moved so that ResetValues must restore its starting local position, (1, 0,
		// 0).
		rbs[1].transform.localPosition = new Vector3(7f, -3f, 2f);
		wall.GetComponent<BlockWall>().ResetValues();
		Assert.All(rbs, rb => Assert.True(!rb.useGravity && rb.velocity == Vector3.zero));
		Assert.True(rbs[1].transform.localPosition == new Vector3(1f, 0f, 0f));
		// ResetValues also removes the trigger box that the burst added to Pieces.
		Assert.Null(pieces.GetComponent<BoxCollider>());
	}

	[Fact]
	public void ButtonFiresOnceUntilResetSinkingItsCapAndOpeningItsWall()
	{
		var button = new GameObject("Button").AddComponent<ButtonTrigger>();
		var cap = new GameObject("Cap").transform;
		cap.SetParent(button.transform, false);
		cap.localPosition = new Vector3(0f, 1.2f, 0.5f);
		button.mr = Renderer(button.gameObject, 2);
		button.pass = new Material(Shader.Find("Pass"));
		var wall = new GameObject("Wall");
		var anim = wall.AddComponent<Animator>();
		button.wallMove = wall.AddComponent<WallMove>();
		button.wallMove.mr = new[] { Renderer(wall, 1), Renderer(new GameObject("Door"), 1) };
		button.wallMove.pass = new Material(Shader.Find("WallPass"));
		// A copy of the starting materials, compared after ResetValues.
		var start = button.mr.materials;
		StandIn.Frame();

		button.SendMessage("OnTriggerEnter", PlayerCollider());
		// The cap goes to local y 0.9 whatever its height: from 1.2 here and from 5 after the
		// reset.
		Assert.Equal(0.9f, cap.localPosition.y);
		Assert.True(anim.GetBool("Trigger"));
		Assert.All(button.mr.materials, m => Assert.Same(button.pass, m));
		Assert.All(button.wallMove.mr, r => Assert.Same(button.wallMove.pass, r.materials.Single()));

		cap.localPosition = new Vector3(0f, 1.2f, 0.5f);
		// A second press before ResetValues leaves the cap at 1.2, so the button fires only once.
		button.SendMessage("OnTriggerEnter", PlayerCollider());
		Assert.Equal(1.2f, cap.localPosition.y);

		button.ResetValues();
		Assert.Equal(start, button.mr.materials);
		cap.localPosition = new Vector3(0f, 5f, 0.5f);
		button.SendMessage("OnTriggerEnter", PlayerCollider());
		Assert.Equal(0.9f, cap.localPosition.y);
		Assert.Empty(StandIn.Errors);
	}

	[Fact]
	public void RagdollCopiesItsBodyVelocityToAllPartsWhileOn()
	{
		var ragdoll = new GameObject("Ragdoll").AddComponent<RagdollScript>();
		var parts = Enumerable.Range(0, 3).Select(i =>
		{
			var p = new GameObject("Part" + i);
			p.transform.SetParent(ragdoll.transform, false);
			return p.AddComponent<Rigidbody>();
		}).ToArray();
		ragdoll.checkRbVel = parts[0];
		parts[0].velocity = new Vector3(1f, 2f, 3f);

		StandIn.Frame();
		// While the ragdoll is off nothing is copied, and part 2 stays at zero.
		Assert.True(parts[2].velocity == Vector3.zero);

		ragdoll.Ragdoll(true);
		StandIn.Frame();
		Assert.All(parts, p => Assert.True(p.velocity == new Vector3(1f, 2f, 3f)));

		ragdoll.Ragdoll(false);
		// After Ragdoll(false) a new body velocity is not copied, so part 2 keeps (1, 2, 3).
		parts[0].velocity = new Vector3(0f, 0f, 9f);
		StandIn.Frame();
		Assert.True(parts[2].velocity == new Vector3(1f, 2f, 3f));
	}

	// Job 5
	[Fact]
	public void MeterLaysOutItsPartsAndMarksThePartAheadOfThePlayer()
	{
		var player = new GameObject("Player").AddComponent<PlayerScript>();
		// Between part 0 (z 100) and part 1 (z 105).
		player.transform.position = new Vector3(0f, 0f, 102f);
		var ground = new GameObject("Ground").AddComponent<GroundScript>();
		ground.matGround = ground.gameObject.AddComponent<MeshRenderer>();
		var part = StandIn.Prefab("MeterPart");
		part.AddComponent<MeterPart>().mr = part.AddComponent<MeshRenderer>();
		var chimney = new GameObject("Chimney").AddComponent<Chimney>();
		new GameObject("Box").AddComponent<MeshRenderer>().transform.SetParent(chimney.transform, false);
		new GameObject("End").AddComponent<EndScript>().chimneyRb = chimney;
		var meterObject = new GameObject("Meter");
		meterObject.transform.position = new Vector3(0f, 0.5f, 0f);
		var meter = meterObject.AddComponent<MeterScript>();
		meter.prefMeterPart = part;
		meter.txtMul = new GameObject("Label").AddComponent<Text>();
		// One material per meter part, C.meterCount in all.
		meter.mat = Enumerable.Range(0, C.meterCount).Select(i => new Material(Shader.Find("M" + i))).ToArray();

		StandIn.Frame();

		Assert.Empty(StandIn.Errors);
		Assert.Equal(C.meterCount, GameManager.allMeter.Count);
		for (int i = 0; i < C.meterCount; i++)
		{
			Assert.False(StandIn.IsPrefab(GameManager.allMeter[i].gameObject));
			// Part i sits at z C.firstMeter + C.distMeter × i, with the meter's x 0 and y 0.5.
			Assert.True(GameManager.allMeter[i].transform.position == new Vector3(0f, 0.5f, C.firstMeter + C.distMeter * i));
		}
		// The player at z 102 falls between part 0 and part 1, so part 1 is the one marked: the
		// label reads x3 at part 1's z plus 0.5, and the ground takes mat[1].
		Assert.Equal("x3", meter.txtMul.text);
		Assert.Equal(C.firstMeter + C.distMeter + 0.5f, meter.txtMul.transform.position.z);
		Assert.Same(meter.mat[1], ground.matGround.material);
		// The chimney's box takes that part's material, and stays one box frame after frame.
		StandIn.Frames(3);
		Assert.Single(Object.FindObjectsOfType<MeshRenderer>(), r => r.name.StartsWith("Box"));
		Assert.Same(meter.mat[1], chimney.box.GetComponent<MeshRenderer>().sharedMaterial);
	}

	[Fact]
	public void MeterPartTriggerHidesItAndSpawnsEffect5OncePerDepth()
	{
		var vfx = new GameObject("Vfx").AddComponent<VfxManager>();
		// Only slot 5 holds an effect, so a trigger that used any other slot would fail here.
		vfx.particles = new ParticleSystem[6];
		vfx.particles[5] = StandIn.Prefab("Effect5").AddComponent<ParticleSystem>();
		MeterPart Part(float z)
		{
			var o = new GameObject("Part");
			o.transform.position = new Vector3(0f, 0f, z);
			var p = o.AddComponent<MeterPart>();
			p.mr = o.AddComponent<MeshRenderer>();
			return p;
		}
		var (first, second) = (Part(100f), Part(105f));

		// The first trigger spawns one playing copy of Effect5 at the part and hides the part's
		// renderer.
		first.Trigger();
		var effect = Assert.Single(Object.FindObjectsOfType<ParticleSystem>());
		Assert.True(effect.isPlaying && effect.transform.position == first.transform.position);
		Assert.False(first.mr.enabled);

		// Triggered again at the same depth, the part spawns nothing and its re-enabled renderer
		// stays on.
		first.mr.enabled = true;
		first.Trigger();
		Assert.Single(Object.FindObjectsOfType<ParticleSystem>());
		Assert.True(first.mr.enabled);

		// A part at the greater depth of 105 spawns a second effect.
		second.Trigger();
		Assert.Equal(2, Object.FindObjectsOfType<ParticleSystem>().Length);
		Assert.False(second.mr.enabled);
	}

	[Fact]
	public void AStickmanEnteringAMeterPartJoinsTheCrowd()
	{
		var player = Crowd(1);
		var part = new GameObject("Part").AddComponent<MeterPart>();
		var joiner = Stickman(new GameObject("Joiner"));
		var stray = Stickman(new GameObject("Stray"));
		stray.tag = "Untagged";

		part.SendMessage("OnTriggerEnter", joiner.GetComponent<BoxCollider>());
		part.SendMessage("OnTriggerEnter", stray.GetComponent<BoxCollider>());

		// Only the tagged joiner is added, at index 1 after the prefab's one member.
		Assert.Equal(2, player.stickmans.Count);
		Assert.Same(joiner, player.stickmans[1]);
	}
}
