// The start. The game's two scenes (0 the map menu, 1 the run) are Unity engine data and are not
// in this source, so this program lays them out with the game's own classes, as the scenes
// would, runs frames on the engine stand-in, and delivers the messages that physics and touch
// would. Everything else is the game's code. Run: dotnet run --project example
using System;
using System.Linq;
using EPOOutline;
using PELRIRIA;
using UnityEngine;
using UnityEngine.UI;

// Reset runs before any object exists; SceneNames then gives build indices 0 and 1 the names that
// the load log prints.
StandIn.Reset();
StandIn.SceneNames = new[] { "Menu", "Game" };
// LayOutGame runs inside this handler, so scene 1's objects exist as soon as the tap loads it,
// before the next frame runs their Start.
UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) =>
{
    Console.WriteLine($"Scene {scene.buildIndex} '{scene.name}' loaded");
    if (scene.buildIndex == 1) LayOutGame();
};

// ---- Scene 0: the map menu ----
new GameObject("Player").AddComponent<Player>();
var list = new GameObject("MapList").transform;
// NewMap reads list, so list must be assigned first. Beach sits at x 0 with level 5, and Forest
// sits at x 6 with level 12.
var maps = new[] { NewMap("Beach", 5, 0f), NewMap("Forest", 12, 6f) };
var menu = new GameObject("MapMenu");
menu.SetActive(false);  // a scene's fields are set before its Awake
var mapScript = menu.AddComponent<MapScript>();
mapScript.map = maps;
mapScript.playButton = new GameObject("PlayButton");
mapScript.rewardObject = new GameObject("RewardButton");
menu.SetActive(true);
// Its Awake only records the static textController, so normalB and tapB can safely be set after
// AddComponent.
var startText = new GameObject("StartText").AddComponent<SetTextController>();
startText.normalB = new GameObject("NormalButton");
startText.tapB = new GameObject("TapButton");
new GameObject("GameReward").AddComponent<GameReward>();
var snap = new GameObject("SwipeSnap").AddComponent<SwipeSnap>();
snap.tr = list;
// The snap targets are the buttons' local positions, x 0 and x 6, in the same order as maps.
snap.pos = maps.Select(m => m.button.transform.localPosition).ToArray();
list.localPosition = new Vector3(5.2f, 0f, 0f);  // swiped to near the second map (x 6)
StandIn.Frame();
var picked = MapScript.currentMap;
Console.WriteLine($"Menu: maps {string.Join(", ", MapScript.MapValue.maps.Select(m => $"{m.Key} passed={m.Value}"))}");
Console.WriteLine($"Menu: SwipeSnap picked '{picked.skinName}' (level {picked.level})");
// First run: every map is known and unpassed, so LoadMap_ would refuse; the game passes a map only by CheckMap on returning from it.
menu.AddComponent<CheckMap>();
StandIn.Frame();
Console.WriteLine($"Menu: CheckMap marked '{picked.skinName}' passed={MapScript.MapValue.maps[picked.skinName]}: label '{picked.button.lvlText.text}', check shown={picked.button.check.activeSelf}");
Console.WriteLine($"Menu: tap on '{picked.button.name}'");
// Scene 1 must load from this tap, because only the sceneLoaded handler builds the run; the check
// below fails otherwise.
picked.button.SendMessage("OnMouseUpAsButton");

// ---- Scene 1: the run (laid out by LayOutGame on load) ----
if (GameManager.scr == null) return Fail("the map button loaded no scene");
StandIn.Frame();  // GameManager.Start: shop, player, level, play order
Console.WriteLine($"Game: level '{GameManager.currentLevel.name}', play order [{string.Join(", ", GameManager.allLevel)}], end levels [{string.Join(", ", GameManager.scr.endLevel)}]");
var player = PlayerScript.scr;
var playerCollider = player.GetComponent<BoxCollider>();
var level = GameManager.currentLevel;
var wall = level.GetComponentInChildren<BlockWall>();
var button = level.GetComponentInChildren<ButtonTrigger>();
var door = level.GetComponentInChildren<WallMove>();
var meter = level.GetComponentInChildren<MeterScript>();
var end = level.GetComponentInChildren<EndScript>();
Console.WriteLine($"Game: {UnityEngine.Object.FindObjectsOfType<PlayerScript>().Length} players (on the first run GameManager.Spawn adds a copy of prefPlayer, which runs), crowd {player.stickmans.Count} members");

player.move = true;  // the tap that starts the run
bool wallHit = false, buttonHit = false;
int nextPart = 0, frame = 0;
// The loop stops once the crowd's z passes the end object, or after 3000 frames if the crowd never
// gets there.
while (player.tr.position.z < end.transform.position.z && ++frame < 3000)
{
    StandIn.Frame();
    float z = player.tr.position.z;
    if (frame % 120 == 0) Console.WriteLine($"  {Time.time,4:F1}s: crowd {player.stickmans.Count} members at z {z:F1}");
    // The contact is sent on the first frame the crowd's z reaches the wall's z, not when their
    // colliders actually meet.
    if (!wallHit && z >= wall.transform.position.z)
    {
        wallHit = true;
        wall.SendMessage("OnTriggerEnter", playerCollider);
        // NewLevel creates four pieces with gravity off, so the count with gravity on shows how
        // many pieces the contact released.
        var pieces = wall.GetComponentsInChildren<Rigidbody>();
        Console.WriteLine($"  wall at z {wall.transform.position.z:F0} burst: {pieces.Count(r => r.useGravity)}/{pieces.Length} pieces falling, velocity {pieces[0].velocity}");
    }
    if (!buttonHit && z >= button.transform.position.z)
    {
        buttonHit = true;
        button.SendMessage("OnTriggerEnter", playerCollider);
        // The door root has no renderer, so this finds its first child, Left, which starts with
        // 'wall red'; 'wall green' is the pass material given to WallMove.
        var doorMr = door.GetComponentInChildren<MeshRenderer>();
        // Child 0 of the button is the Cap placed at local y 1.2, so the printed y shows whether
        // the press moved it.
        Console.WriteLine($"  button at z {button.transform.position.z:F0} pressed: cap y {button.transform.GetChild(0).localPosition.y:F1}, its wall animator Trigger={door.GetComponent<Animator>().GetBool("Trigger")}, wall material '{doorMr.sharedMaterial.name}'");
    }
    // Nothing in the game calls MeterPart.Trigger; the finish contact would, so the host does.
    for (; nextPart < GameManager.allMeter.Count && z >= GameManager.allMeter[nextPart].transform.position.z; nextPart++)
    {
        // Several parts can pass in one frame, and the loop stops at the first part still ahead,
        // so it assumes allMeter is ordered by rising z. Counting ParticleSystems before Trigger
        // shows what each part spawns.
        int effects = UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Length;
        GameManager.allMeter[nextPart].Trigger();
        Console.WriteLine($"  meter part {nextPart} at z {GameManager.allMeter[nextPart].transform.position.z:F0} reached: effects {effects}->{UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Length}, label now '{meter.txtMul.text}', ground '{UnityEngine.Object.FindObjectOfType<GroundScript>().matGround.sharedMaterial.name}'");
    }
}
Console.WriteLine($"Game: finish at z {player.tr.position.z:F1} after {Time.time:F1}s, {nextPart}/{GameManager.allMeter.Count} meter parts passed");

CoinText.scr.Refresh();
string before = CoinText.scr.txt.text;
StandIn.PressMouse(2);  // the game's own cheat: middle mouse adds 999 to the wallet
StandIn.Frame();
CoinText.scr.Refresh();
Console.WriteLine($"Coins shown: {before}, then {CoinText.scr.txt.text} after the middle mouse button (+999 by each of the {UnityEngine.Object.FindObjectsOfType<PlayerScript>().Length} PlayerScripts)");

// Any errors that StandIn recorded during the run turn the result into a failure with exit code 1.
if (StandIn.Errors.Count > 0) return Fail(string.Join("\n", StandIn.Errors));
Console.WriteLine("Done: no errors");
return 0;

// Prints the reason and returns 1, which the top-level return then makes the process exit code.
int Fail(string why)
{
    Console.WriteLine("FAILED: " + why);
    return 1;
}

// SetParent with worldPositionStays false places the object in the parent's frame, so
// localPosition is relative to the parent, for example x 6 under the list.
GameObject Child(GameObject parent, string name, Vector3 localPosition = default)
{
    var g = new GameObject(name);
    g.transform.SetParent(parent.transform, false);
    g.transform.localPosition = localPosition;
    return g;
}

Material Mat(string name) => new Material(Shader.Find("Standard")) { name = name };

MeshRenderer Painted(GameObject g, string material)
{
    var r = g.AddComponent<MeshRenderer>();
    r.materials = new[] { Mat(material) };
    return r;
}

// Builds a map button under list at x, with its outline disabled, a Lvl image, a LvlText showing
// the level number, and a hidden Check object.
MapScript.Map NewMap(string name, int lvl, float x)
{
    var b = Child(list.gameObject, name + "Button", new Vector3(x, 0f, 0f)).AddComponent<MapButton>();
    b.outline = b.gameObject.AddComponent<Outlinable>();
    b.outline.enabled = false;
    b.lvl = Child(b.gameObject, "Lvl");
    b.lvl.AddComponent<Image>();
    b.lvlText = Child(b.gameObject, "LvlText").AddComponent<Text>();
    b.lvlText.text = lvl.ToString();
    b.check = Child(b.gameObject, "Check");
    b.check.SetActive(false);
    return new MapScript.Map { skinName = name, level = lvl, button = b };
}

// Called from sceneLoaded for scene 1. Every field must be filled before the next frame, because
// GameManager.Start uses them then.
void LayOutGame()
{
    new GameObject("Player").AddComponent<Player>();
    var ground = new GameObject("Ground").AddComponent<GroundScript>();
    ground.matGround = Painted(ground.gameObject, "ground");
    var coins = new GameObject("CoinText").AddComponent<CoinText>();
    coins.txt = coins.gameObject.AddComponent<Text>();
    var vfx = new GameObject("VfxManager").AddComponent<VfxManager>();
    // There are six effect prefabs, so SpawnParticle accepts ids 0 to 5; a larger id indexes past
    // the array.
    vfx.particles = Enumerable.Range(0, 6).Select(i => StandIn.Prefab("Effect" + i).AddComponent<ParticleSystem>()).ToArray();
    var gm = new GameObject("GameManager").AddComponent<GameManager>();
    gm.prefShop = StandIn.Prefab("Shop");
    gm.prefShop.AddComponent<ShopData>();
    gm.prefPlayer = NewPlayer();
    // allLevels holds indices into this array, so each of its values must be 0 or 1.
    gm.lvl = new[] { NewLevel("Level 0"), NewLevel("Level 1") };
    gm.allLevels = new[] { 0, 1, 1 };  // first level 0, last level 1; the second-last also counts the end levels
}

GameObject NewPlayer()
{
    var root = StandIn.Prefab("Player");
    root.tag = "Player";
    root.AddComponent<BoxCollider>();
    var ps = root.AddComponent<PlayerScript>();
    for (int i = 0; i < 3; i++)
    {
        // x is (i - 1) * 0.5, so the three members stand at -0.5, 0 and 0.5, forming a crowd one
        // unit wide at y 0.65.
        var m = Child(root, "Stickman" + i, new Vector3((i - 1) * 0.5f, 0.65f, 0f));
        m.tag = "Stickman";
        m.AddComponent<StickmanScript>();
        m.AddComponent<Animator>();
        m.AddComponent<BoxCollider>();
        m.AddComponent<Rigidbody>();
        m.AddComponent<CrowdMember>();
    }
    ps.cg = Child(root, "Group").AddComponent<GroupScript>();
    ps.cg.gameObject.AddComponent<CrowdMember>();
    ps.skin = Child(root, "Skin");
    ps.f = 10f;  // members move by f - 10 relative to the crowd: they keep their places
    return root;
}

// Lays out one level along z: a breakable wall at 30, a button at 60 ahead of its door at 70, the
// meter at 95 and the end at 150.
GameObject NewLevel(string name)
{
    var root = StandIn.Prefab(name);
    var wall = Child(root, "BlockWall", new Vector3(0f, 0f, 30f));
    wall.AddComponent<BlockWall>();
    var pieces = Child(wall, "Pieces", new Vector3(0f, 0f, 0.5f));  // child 0, ahead: pieces burst forward
    // The pieces sit at x -1.5, -0.5, 0.5 and 1.5 with gravity off, which is the state the log
    // compares against.
    for (int i = 0; i < 4; i++) Child(pieces, "Piece" + i, new Vector3(i - 1.5f, 0.5f, 0f)).AddComponent<Rigidbody>().useGravity = false;

    var door = Child(root, "WallMove", new Vector3(0f, 0f, 70f));
    door.AddComponent<Animator>();
    var wallMove = door.AddComponent<WallMove>();
    wallMove.mr = new[] { Painted(Child(door, "Left"), "wall red"), Painted(Child(door, "Right"), "wall red") };
    wallMove.pass = Mat("wall green");
    var button = Child(root, "ButtonTrigger", new Vector3(0f, 0f, 60f));
    Child(button, "Cap", new Vector3(0f, 1.2f, 0.5f));
    var trigger = button.AddComponent<ButtonTrigger>();
    trigger.mr = Painted(button, "button red");
    trigger.pass = Mat("button green");
    trigger.wallMove = wallMove;

    var meter = Child(root, "Meter", new Vector3(0f, 0f, 95f));
    var meterScript = meter.AddComponent<MeterScript>();
    var part = StandIn.Prefab("MeterPart");
    part.AddComponent<MeterPart>().mr = Painted(part, "meter");
    meterScript.prefMeterPart = part;
    // One material per meter part: i from 0 to 9 gives the names ground x1, ground x3, and so on
    // up to ground x19.
    meterScript.mat = Enumerable.Range(0, C.meterCount).Select(i => Mat("ground x" + (1 + 2 * i))).ToArray();
    meterScript.txtMul = Child(meter, "Multiplier").AddComponent<Text>();
    Child(root, "End", new Vector3(0f, 0f, 150f)).AddComponent<EndScript>();
    return root;
}
