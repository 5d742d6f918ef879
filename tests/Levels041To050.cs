/*
 * Scripted play-throughs of levels 41 to 50, each an xUnit fact. Every test takes a controller
 * from Level(n), builds the level's objects and links their fields into a chain of references,
 * calls Open(), then replays taps, drags, waits and typing at the coordinates the objects were
 * created with, and asserts Done. All wiring happens before Open() and all input after it. Several
 * objects start inactive, and two tests also assert Done is false partway, so an incomplete input
 * sequence is shown not to finish the level.
 */
using UnityEngine;
using Xunit;
using static Play;

public class Levels041To050
{
	/// <summary>
	/// The objects link through their fields: Box refers to Chalks, Chalks to the board, the board
	/// to the jar and chalk, the jar to the brush, and the brush to the key, which refers to the
	/// door. The inputs follow the same order.
	/// </summary>
	[Fact]
	public void Level041_SolveTheBoardShakeTheBrushInTheJar()
	{
		var c = Level(41);
		var door = Sr("Door", 3, 6); var water = Sr("Water"); var chalk = Go("Chalk", -3, -6); chalk.SetActive(false);
		var jar = Go<Level041Jar>("Jar", -3, -6, 1); jar.chalk = chalk;
		var br = Go<Level041Brush>("Brush", 3, -8, 1); jar.brushEntity = En(br);
		var key = Off(Go<Level041Key>("Key", -3, 6, 1)); En(key, door.transform); key.openedDoor = door; key.controller = c; key.gameObject.SetActive(false);
		br.key = key.gameObject; br.chalk = chalk; br.jar = jar.gameObject; br.shadow = Sr("Shadow"); br.water = water;
		var board = Go<Level041BoardController>("Board"); board.jar = jar; board.chalk = chalk;
		// Every block is a child of the board and shares the board as controller; the key block is
		// stored both in keyBlock and as the first entry of blocks.
		Level041Block B(int x, int y, int size, Level041Block.Type t) { var b = Go<Level041Block>("Block", 0, 0, 1, board.gameObject); b.x = x; b.y = y; b.size = size; b.type = t; b.controller = board; return b; }
		board.keyBlock = B(0, 3, 2, Level041Block.Type.Horizontal);
		board.blocks = new[] { board.keyBlock, B(3, 3, 2, Level041Block.Type.Vertical) };
		board.gameObject.SetActive(false);
		var chalks = Off(Go<Level041Chalks>("Chalks", -2, -3, 1)); chalks.board = board.gameObject;
		Go<Level041Box>("Box", 2, -3, 1).chalks = chalks.GetComponent<Collider2D>();
		Open();
		Tap(2, -3); Tap(-2, -3);
		Drag(-2, 0.5f, 2, 0.5f); // blocked
		// The vertical block at grid (3, 3) is dragged first, and only then is the horizontal drag
		// repeated from a slightly different start.
		Drag(0.5f, 1, 0.5f, 2); Drag(-1, 0.5f, 2, 0.5f);
		// Shake() runs after the brush is dragged to the jar, and the one-second wait lets time
		// pass before the key at (-3, 6) is dragged to the door at (3, 6).
		Tap(-3, -6); Drag(3, -8, 0, -6); Shake(); Player.Wait(1);
		Drag(-3, 6, 3, 6);
		Assert.True(Done);
	}

	/// <summary>
	/// Element e belongs to both chains. Its own state list is {2, 3, 4}, and 4 is the only value
	/// found in both {2, 4} and {3, 4}, the lists the two chain-specific elements check against e.
	/// </summary>
	[Fact]
	public void Level042_TurnTheElementsToPowerBothChains()
	{
		var c = Level(42);
		var bc = Go<Level042BoardController>("Board"); var A = Go<Level042Chain>("ChainA"); var B = Go<Level042Chain>("ChainB"); A.controller = B.controller = bc; A.lights = B.lights = new SpriteRenderer[0];
		// The Open child starts inactive, and the tap at (0, -6) lands on the Close child placed
		// there before any element tap.
		var sb = Go<Level042Switchboard>("Switchboard"); sb.close = Go("Close", 0, -6, 1, sb.gameObject); sb.open = Go("Open", 0, 0, 0, sb.gameObject); sb.open.SetActive(false); sb.openLights = Sr("OpenLights");
		var src = Go<Level042Element>("Source", 0, 0, 0, sb.open); src.isOnVoltage = true;
		Level042Element El(Level042Element prev, float x, int[] on, int[] me, params Level042Chain[] chs) { var e = Go<Level042Element>("El", x, 0, 1, sb.open); e.previousElement = prev; e.previousElementWorkingStates = on; e.ElementWorkingStates = me; e.Chains = chs; return e; }
		var e = El(src, 0, new[] { 1 }, new[] { 2, 3, 4 }, B, A); // shared
		A.elements = new[] { e, El(e, -1, new[] { 2, 4 }, new[] { 1 }, A) }; B.elements = new[] { e, El(e, 1, new[] { 3, 4 }, new[] { 1 }, B) };
		bc.chains = new[] { A, B }; bc.controller = c; bc.welcomeCover = Sr("Cover"); bc.openedDoor = Sr("Door"); bc.board = sb;
		Open();
		Tap(0, -6); Tap(0, 0); Tap(0, 0, 3); // A lit, then B lit and A dark
		// One tap fewer than the finishing sequence must leave the level unfinished.
		Assert.False(Done);
		Tap(0, 0, 3);
		Assert.True(Done);
	}

	/// <summary>
	/// The box slides along X to endValue 2, the tack goes onto the plate at (-3, -1), and only
	/// then is the extinguisher dragged to the fire at (3, -3) again and the tongs to the key at
	/// (2, 0).
	/// </summary>
	[Fact]
	public void Level043_CoolTheHotKeyWithExtinguisherAndTongs()
	{
		var c = Level(43);
		var door = Sr("Door", 3, 6); var fire = Sr("Fire", 3, -3); var plate = Sr("Plate", -3, -1);
		var key = Off(Go<Level043Key>("Key", 2, 0, 1)); key.openedDoor = door; key.controller = c; En(key, door.transform);
		var tg = Go<Level043Tongs>("Tongs", -3, -8, 1); En(tg);
		tg.part = Go("Part", 0, 0, 0, tg.gameObject).transform; tg.key = key.transform; tg.location = Go("Location").transform; tg.shadow = Go("TongsShadow"); tg.steam = Sr("Steam");
		var ex = Go<Level043Extinguisher>("Extinguisher", 3, -8, 1); En(ex);
		ex.shadow = Sr("ExShadow"); ex.smoke = Sr("Smoke"); ex.fire = fire; ex.tongs = tg.GetComponent<Entity>(); ex.key = key.transform; ex.steam = Go<ParticleSystem>("SteamFx"); ex.blackSmoke = Go("BlackSmoke");
		var tk = Off(Go<Level043Tack>("Tack", -3, -3, 1)); En(tk, plate.transform);
		tk.open = Sr("Open"); tk.close = Sr("Close"); tk.shadow = Sr("TackShadow"); tk.fire = fire.transform; tk.extinguisher = ex.GetComponent<Entity>();
		var box = Go<Level043Box>("Box", 0, -6, 1); box.axis = DragAxis.X; box.endValue = 2; box.tackColider = tk.GetComponent<Collider2D>();
		Open();
		Drag(3, -8, 3, -3); // too early
		Drag(0, -6, 2, -6); Drag(-3, -3, -3, -1); Drag(3, -8, 3, -3); Drag(-3, -8, 2, 0, 3);
		// The key is picked up at (-2.065, 3.47) rather than its created position (2, 0), so this
		// step depends on where the tongs step leaves it.
		Drag(-2.065f, 3.47f, 3, 6);
		Assert.True(Done);
	}

	[Fact]
	public void Level044_ReadTheLampBlinksTypeTheCode()
	{
		var c = Level(44);
		var lamp = Go<Level044Lamp>("Lamp", 2, -3, 1); lamp.lampLight = Sr("LampLight");
		var card = Go<Level044Card>("Card", -2, -3, 1); card.close = Go("Close"); card.open = Go("Open"); card.open.SetActive(false);
		var lk = Go<Level044CodeLock>("Lock", 0, -6, 1); lk.password = "1546"; lk.controller = c; lk.openedDoor = Sr("Door");
		lk.card = card.GetComponent<Collider2D>(); lk.lamp = lamp.GetComponent<Collider2D>();
		Open();
		// The card at (-2, -3) is tapped before the four lamp taps, each sent with 10.5 as its
		// third argument.
		Tap(-2, -3); for (int i = 0; i < 4; i++) Tap(2, -3, 10.5f);
		// The typed string is the same one assigned to lk.password.
		Tap(0, -6); Type("1546");
		Assert.True(Done);
	}

	/// <summary>
	/// Each bottle serves one cell: the bottle at x = -3 fills the cell at x = 2 and the one at x =
	/// -1 the cell at x = 3, while requiredPills {2, 1} gives one count per cell in that same
	/// order.
	/// </summary>
	[Fact]
	public void Level045_FillThePillBoxByThePrescription()
	{
		var c = Level(45);
		var pc = Go<Level045PillsController>("BigBox"); pc.requiredPills = new[] { 2, 1 }; pc.openedDoor = Sr("Door"); pc.controller = c;
		Level045PillsCell Cell(float x) { var e = Go<Level045PillsCell>("Cell", x, 2, 1); e.controller = pc; e.pills = new[] { Sr("P"), Sr("P"), Sr("P") }; return e; }
		Level045PillsBottle Bottle(float x, Level045PillsCell cell) { var b = Go<Level045PillsBottle>("Bottle", x, -6, 1); b.cell = cell; b.controller = pc; return b; }
		pc.cells = new[] { Cell(2), Cell(3) }; pc.bottles = new[] { Bottle(-3, pc.cells[0]), Bottle(-1, pc.cells[1]) };
		var sb = Go<Level045SmallBox>("SmallBox", 3, -6, 1); sb.openCovers = new[] { Sr("Open") }; sb.closeCovers = new[] { Sr("Close") }; sb.bigBox = pc;
		Open();
		Tap(-3, -6); Tap(-1.2f, -1.6f); // covers shut
		// The small box at (3, -6) is tapped before three more taps at (-1.2, -1.6).
		Tap(3, -6); for (int i = 0; i < 3; i++) Tap(-1.2f, -1.6f);
		Tap(2, 2); Tap(-1.2f, -1.6f);
		Tap(-1, -6); Tap(-1.2f, -1.6f);
		// The second bottle's step alone does not finish the level; the last tap on the first
		// bottle, held with 3, does.
		Assert.False(Done);
		Tap(-3, -6); Tap(-1.2f, -1.6f, 3);
		Assert.True(Done);
	}

	/// <summary>
	/// Each plate starts on one place and names the other as its winning place, so the two plates
	/// have to trade places.
	/// </summary>
	[Fact]
	public void Level046_SwapThePlatesOntoTheirStands()
	{
		var c = Level(46);
		var ct = Go<Level046Controller>("Controller"); ct.openedDoor = Sr("Door"); ct.stand1 = Sr("Stand1"); ct.stand2 = Sr("Stand2"); ct.controller = c;
		var p1 = Go<Level046Place>("Place1", -2, 0); var p2 = Go<Level046Place>("Place2", 2, 0);
		Level046Plate Plate(Level046Place at, Level046Place win) { var p = Go<Level046Plate>("Plate", at.transform.position.x, 0, 1); En(p, p1.transform, p2.transform); p.currPlace = at.transform; p.winningPlace = win.transform; p.сontroller = ct; at.currPlate = p.transform; return p; }
		ct.plates = new[] { Plate(p1, p2), Plate(p2, p1) };
		Open();
		// The first drag ends at (0, 4), away from both places at x = -2 and x = 2; the second
		// runs from place 1 to place 2.
		Drag(-2, 0, 0, 4); Drag(-2, 0, 2, 0, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level047_LightTheDarknessAndTypeTheDigits()
	{
		var c = Level(47);
		var dark = Sr("Darkness");
		var fl = Go<Level047Flashlight>("Flashlight", 3, -6, 1); En(fl); fl.shaderObj = dark; fl.numbers = new[] { Sr("N1"), Sr("N2") };
		var bt = Go<Level047Batteries>("Batteries", -3, -6, 1); bt.flashlight = fl; En(bt, fl.transform);
		var lk = Go<Level047CodeLock>("Lock", 0, -8, 1); lk.password = "3071"; lk.controller = c; lk.openedDoor = Sr("Door"); lk.darkness = dark; lk.fleshlight = fl.GetComponent<Collider2D>();
		Open();
		Drag(-3, -6, 3, -6);
		// Pointer events are sent one by one instead of through Drag, so the assertion below runs
		// while the pointer is still down at (0, 2).
		Player.PointerDown(new Vector2(3, -6)); Player.PointerMove(new Vector2(0, 2)); Player.Frame();
		Assert.True(GameObject.Find("N1").GetComponent<SpriteRenderer>().enabled);
		// Release and a one-second wait come before the lock at (0, -8) is tapped.
		Player.PointerUp(new Vector2(0, 2)); Player.Wait(1);
		Tap(0, -8); Type("3071");
		Assert.True(Done);
	}

	/// <summary>
	/// The switches have winning states 3 and 2; the one at x = -1 is tapped twice and the one at x
	/// = 1 once.
	/// </summary>
	[Fact]
	public void Level048_PuttyTheWallTurnTheSwitches()
	{
		var c = Level(48);
		var pt = Go<Level048Putty>("Putty", 3, -8, 1); En(pt).objects.Add(Sr("Wall", 3, 4).transform);
		var pn = Go<Level048Panel>("Panel", 0, -6, 1); pn.board = Go("Board"); pn.board.SetActive(false); pn.openedDoor = Sr("Door"); pn.controller = c;
		pn.wallPanel = pn.GetComponent<Collider2D>(); pn.putty = pt.GetComponent<Collider2D>();
		Level048Switch Sw(float x, int win) { var w = Go<Level048Switch>("Switch", x, 0, 1, pn.board); w.controller = pn; w.switchLight = Sr("Light"); w.winningState = win; return w; }
		pn.switches = new[] { Sw(-1, 3), Sw(1, 2) };
		Open();
		// The putty drag ends on the wall created at (3, 4).
		Drag(3, -8, 3, 4, 2);
		Tap(0, -6); Tap(-1, 0); Tap(-1, 0); Tap(1, 0, 3);
		Assert.True(Done);
	}

	/// <summary>
	/// Types pair up as 1 at (-2, 2) and (2, 2), and 2 at (0, 3) and (0, 1); t3 is added to the
	/// upperTiles of the tile at (2, 2).
	/// </summary>
	[Fact]
	public void Level049_MatchTheTilePairsOpenTheBox()
	{
		var c = Level(49);
		var door = Sr("Door", 3, 6);
		var key = Off(Go<Level049Key>("Key", 1.5f, -1.4f, 1)); key.openedDoor = door; key.controller = c; En(key, door.transform);
		var box = Off(Go<Level049Box>("Box", 0, -8, 1)); box.key = key.gameObject;
		var gm = Go<Level049Game>("Game", 0, -6, 1); gm.close = Go("Close"); gm.open = Go("Open"); gm.open.SetActive(false);
		var tc = Go<Level049TileController>("Tiles"); tc.game = gm; tc.box = box;
		Level049Tile T(float x, float y, int type) { var t = Go<Level049Tile>("Tile", x, y, 1, gm.open); t.controller = tc; t.type = type; return t; }
		var t3 = T(0, 3, 2); tc.tiles = new[] { T(-2, 2, 1), T(2, 2, 1), t3, T(0, 1, 2) }; tc.tiles[1].upperTiles.Add(t3);
		Open();
		Tap(0, -6); Tap(2, 2); Tap(-2, 2); Tap(0, 3); // blocked, mismatch
		// The type-2 pair at (0, 3) and (0, 1) goes first, so the tile at (2, 2) is no longer
		// under t3 when it is matched with (-2, 2).
		Tap(0, 3); Tap(0, 1); Tap(-2, 2); Tap(2, 2);
		Tap(0, -1.4f); Drag(1.5f, -1.4f, 3, 6);
		Assert.True(Done);
	}

	[Fact]
	public void Level050_BurnTheIceWithTheLens()
	{
		var c = Level(50);
		var door = Sr("Door", -3, 6); var sun = Go("Sun"); sun.SetActive(false);
		var key = Go<Level050Key>("Key", 2, 3, 1); key.openedDoor = door; key.controller = c; En(key, door.transform); key.gameObject.SetActive(false);
		var ln = Off(Go<Level050Lens>("Lens", -1.67f, -1.62f, 1)); ln.gameObject.AddComponent<FreeDragBehaviours>(); ln.GetComponent<SpriteRenderer>().enabled = false;
		ln.steamSound = ln.gameObject.AddComponent<AudioSource>(); ln.steam = Go<ParticleSystem>("Steam"); ln.stage1 = Sr("Ice1"); ln.stage2 = Sr("Ice2"); ln.stage3 = Sr("Ice3"); ln.key = key.gameObject; ln.sunLight = sun;
		var bk = Go<Level050Bricks>("Bricks", 0, -6, 1); bk.gameObject.AddComponent<AudioSource>(); bk.bricks = new[] { Sr("B0").transform, Sr("B1").transform }; bk.sunLight = sun; bk.lens = ln;
		Go<Level050WallLens>("WallLens", 3, -3, 1).lens = ln.gameObject;
		Open();
		Tap(3, -3);
		for (int i = 0; i < 4; i++) Tap(0, -6);
		// The lens is pressed, moved to (0, 0) and kept there through twelve seconds of waiting
		// before release, so time passes while the pointer stays down.
		Player.PointerDown(new Vector2(-1.67f, -1.62f)); Player.PointerMove(new Vector2(0, 0)); Player.Frame(); Player.Wait(12); Player.PointerUp(new Vector2(0, 0));
		Drag(2, 3, -3, 6);
		Assert.True(Done);
	}
}
