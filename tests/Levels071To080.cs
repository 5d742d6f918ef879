/*
 * Each test builds one level's scene by hand, wiring the level's components to each other and to
 * the controller returned by `Level(n)`. It then calls `Open()` and drives input through `Tap`,
 * `Drag` and `Player`. Each test ends by asserting `Done`, except the Level076 variant, which
 * asserts that the skeleton collider stays disabled. The coordinates passed to `Tap` and `Drag`
 * repeat the positions given to `Go` and `Sr` when the objects were created. This ties the
 * scripted input to the scene layout, so moving an object means changing both places.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

public class Levels071To080
{
	[Fact]
	public void Level071_OpenCurtainPlacePaletteCatch25Drops()
	{
		var c = Level(71);
		// The controller gets its cover, doors, picture and the level controller before any input
		// runs.
		var k = Go<Level071Controller>("Ctl"); k.speed = 1.5f; k.cover = Sr("Cover").transform; k.doors = Sr("Doors"); k.picture = Sr("Pic"); k.controller = c;
		// The palette starts with its collider off, and `Place` at (2,-3) is the target handed to
		// `En`.
		var p = Off(Go<Level071Palette>("Palette", 2, 3, 1)); En(p, Go("Place", 2, -3).transform);
		p.board = Go("Board", 0, -1); p.board.SetActive(false); p.palette = Sr("PalSprite");
		var b = Go<Level071Button>("B", 0, 0, 1, p.board); b.dropCycleDelay = 1.6f; b.controller = k; k.buttons = new[] { b };
		b.drop = Go<SpriteRenderer>("Drop", 0, 3.25f, 0, b.gameObject);
		// The curtain keeps a reference to the palette's collider.
		Go<Level071Curtain>("Curtain", 0, 3, 1).palette = p.GetComponent<Collider2D>();
		Open();
		// The tap hits the curtain at (0,3), and the drag carries the palette from its spawn point
		// (2,3) to `Place` at (2,-3).
		Tap(0, 3); Drag(2, 3, 2, -3);
		var d = GameObject.Find("Drop").transform; var bc = GameObject.Find("B").GetComponent<Collider2D>();
		// The 5000-frame cap keeps the loop from running forever; if the level never finishes, the
		// assert below fails.
		for (int i = 0; i < 5000 && !Done; i++)
		{
			Player.Frame(); float y = d.localPosition.y;
			// The button is tapped only while its collider is enabled and the drop's local y is
			// inside the catch window [-0.7, 0.1]. The drop starts at local y 3.25, so a frame at
			// y 0.0 taps while one at 0.5 or -0.8 does not.
			if (bc.enabled && y <= 0.1f && y >= -0.7f) Player.Tap(new Vector2(0, -1));
		}
		Assert.True(Done);
	}

	[Fact]
	public void Level072_MoveFiveBetweenPrices()
	{
		var c = Level(72);
		var k = Go<Level072Controller>("Ctl"); k.wheel = Sr("Wheel").transform; k.openedDoors = Sr("Doors"); k.controller = c;
		// `a` is price slot A and `b` is price slot B.
		var a = Go<Level072Price>("A", -1, 0, 1); var b = Go<Level072Price>("B", 1, 0, 1); k.prices = new[] { a, b };
		// A starts at 15, which equals the sum of the two correct prices (5 + 10). `b.price` keeps
		// its default, and the two prices are linked in both directions.
		a.price = 15; a.correctPrice = 5; b.correctPrice = 10; a.connectedPrice = b; b.connectedPrice = a;
		// Each price gets its own `TextMesh` child for its value and points back to the
		// controller.
		foreach (var p in k.prices) { p.value = Go<TextMesh>("T", 0, 0, 0, p.gameObject); p.controller = k; }
		Open();
		// Both taps go to price A at (-1,0).
		Tap(-1, 0); Tap(-1, 0, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level073_CollectFiguresAndStackThemOnTheBoard()
	{
		var c = Level(73);
		var bd = Go<Level073Board>("Board", 0, -2); bd.gameObject.SetActive(false);
		// Two figures are needed, and the inventory list starts empty.
		bd.inventoryItems = new List<Level073InventoryItem>(); bd.doors = Sr("Doors"); bd.controller = c; bd.requiredFigures = 2;
		var t = Go<Level073Truck>("Truck", 2, 2, 1); t.board = bd; bd.truck = t.GetComponent<Collider2D>();
		var f = new Level073InventoryItem[2];
		for (int i = 0; i < 2; i++)
		{
			// Each figure lives under the hidden board, can be dragged freely and starts with its
			// sprite off.
			f[i] = Go<Level073InventoryItem>("F" + i, 0, 0, 0.8f, bd.gameObject); f[i].gameObject.AddComponent<FreeDragBehaviours>();
			f[i].GetComponent<SpriteRenderer>().enabled = false; f[i].controller = bd;
			// Scene items sit at x = -2 + 2i, giving (-2,4) and (0,4), and each one links to its
			// matching inventory figure.
			var s = Go<Level073SceneItem>("S" + i, -2 + 2 * i, 4, 1); s.controller = bd; s.inventoryItem = f[i];
		}
		// Only figure 0 has a board slot, and it carries figure 1 as its upper element.
		f[0].boardPosition = Go("Slot", 0, 2, 0, bd.gameObject).transform; f[0].upperElement = f[1]; f[0].upperElementPos = Go("Up", 0, 2.5f, 0, bd.gameObject).transform;
		Open();
		// Taps collect both scene items, then tap the truck at (2,2).
		Tap(-2, 4); Tap(0, 4); Tap(2, 2);
		// Drags start at (0,-2), the board's position where the figures sit. They end at (0,0) and
		// (0,0.5), which are the local slot heights 2 and 2.5 shifted by the board's -2.
		Drag(0, -2, 0, 0); Drag(0, -2, 0, 0.5f, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level074_StoneOilerValveSwitch()
	{
		var c = Level(74);
		// The switch starts with its collider off.
		var sw = Off(Go<Level074Switch>("Switch", 0, 4, 1)); sw.arm = Sr("Arm"); sw.openedDoor = Sr("Door"); sw.controller = c;
		// The valve starts with its collider off, can be slid, and references the switch collider
		// and a steam particle system.
		var v = Off(Go<Level074Valve>("Valve", -2, 0, 1)); v.gameObject.AddComponent<SlideBehaviours>(); v.wallSwitch = sw.GetComponent<Collider2D>(); v.steam = Go<ParticleSystem>("Steam");
		// The oiler references the valve's collider, and its rust sprite is at (2,2).
		var o = Go<Level074Oiler>("Oiler", 2, -3, 1); var oe = En(o); o.valve = v.GetComponent<Collider2D>(); o.shadow = Sr("Shadow"); o.rust = Sr("Rust", 2, 2);
		var s = Go<Level074Stone>("Stone", -2, -3, 1); En(s, Go("Pipe", 1, -0.3f).transform);
		// The stone's oil sprite is at (-1,2), the first target of the oiler drags.
		s.oiler = oe; s.hole = Sr("Hole"); s.dent = Sr("Dent"); s.oil = Sr("Oil", -1, 2);
		Open();
		// The stone is dragged twice from (-2,-3) to the pipe point (1,-0.3).
		Drag(-2, -3, 1, -0.3f, 1.5f); Drag(-2, -3, 1, -0.3f, 1.5f);
		// The oiler goes first to the oil at (-1,2), then to the rust at (2,2).
		Drag(2, -3, -1, 2); Drag(2, -3, 2, 2);
		// Five short downward slides of 0.6 units each work the valve at (-2,0).
		for (int i = 0; i < 5; i++) Drag(-2, 0, -2, -0.6f, 0.2f);
		// The final tap hits the switch at (0,4).
		Tap(0, 4);
		Assert.True(Done);
	}

	[Fact]
	public void Level075_OpenBoardAndTapTheCode()
	{
		var c = Level(75);
		// The controller's own collider serves as its button.
		var k = Go<Level075Controller>("Ctl", 0, 3, 1); k.button = k.GetComponent<Collider2D>();
		var bd = Go<Level075ButtonsController>("Board", 0, 5.5f, 0, k.gameObject); k.board = bd.GetComponent<Collider2D>();
		bd.code = "312"; bd.doors = Sr("Doors"); bd.controller = c; bd.buttons = new Level075Button[3];
		for (int i = 0; i < 3; i++)
		{
			// Button i is placed at x = i - 1 and holds value i + 1, so x 1 gives "3", x -1 gives
			// "1" and x 0 gives "2".
			var b = bd.buttons[i] = Go<Level075Button>("B" + i, i - 1, 0, 0.8f, bd.gameObject);
			b.value = (i + 1).ToString(); b.cover = Sr("Cover" + i); b.controller = bd;
		}
		Open();
		// The first tap opens the board. The next taps enter 3, 1, 2 to match the code "312".
		Tap(0, 3); Tap(1, 0); Tap(-1, 0); Tap(0, 0, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level076_BreakGlassTurnShaftsDragSkeleton()
	{
		var c = Level(76);
		// The big skeleton starts with its collider off and drags only along X, with an end value
		// of 2.
		var bs = Off(Go<Level076BigSkeleton>("Big", 0, -3, 1)); var db = bs.gameObject.AddComponent<DragBehaviours>(); db.axis = DragAxis.X; db.endValue = 2;
		bs.board = Go("Board"); bs.board.SetActive(false); bs.doors = Sr("Doors"); bs.doorsLock = Sr("Lock"); bs.controller = c;
		var k = Go<Level076Controller>("Ctl"); k.skeleton = bs.GetComponent<Collider2D>();
		k.shafts = new[] { Go<Level076Shaft>("S0", -1, 0, 0, bs.board), Go<Level076Shaft>("S1", 1, 0, 0, bs.board) };
		// Both shafts start in state 3.
		foreach (var s in k.shafts) { s.state = 3; s.controller = k; }
		// One button turns `shaft` and `secondShaft` together.
		var b = Go<Level076Button>("Btn", 0, 1, 1, bs.board); b.shaft = k.shafts[0]; b.secondShaft = k.shafts[1]; b.controller = k; k.buttons = new[] { b };
		// The small skeleton targets the hole at (2,3) and keeps a reference to the board.
		var sk = Off(Go<Level076Skeleton>("Skel", 2, -1, 1)); En(sk, Go("Hole", 2, 3).transform); sk.board = bs.board;
		// The stone targets the glass at (-2,3) and holds the small skeleton's collider.
		var st = Go<Level076Stone>("Stone", -2, -1, 1); En(st, Go("Glass", -2, 3).transform);
		st.skeleton = sk.GetComponent<Collider2D>(); st.shadow = Sr("Shadow");
		Open();
		// The stone goes onto the glass and the skeleton into the hole. Then the shaft button at
		// (0,1) is tapped.
		Drag(-2, -1, -2, 3); Drag(2, -1, 2, 3); Tap(0, 1);
		// The big skeleton is dragged along X from 0 to 2.5, past its end value of 2.
		Drag(0, -3, 2.5f, -3, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level076_NoWinWhileTheSecondShaftStepsOffZero()
	{
		Level(76);
		// The skeleton collider starts off, and the assert below requires it to stay off.
		var k = Go<Level076Controller>("Ctl"); k.skeleton = Off(Go<BoxCollider2D>("Skel", 2, -1, 1));
		k.shafts = new[] { Go<Level076Shaft>("S0", -1, 0), Go<Level076Shaft>("S1", 1, 0) };
		// Only shaft 0 starts at 3. Shaft 1 keeps its default state, so one button tap moves it
		// away from there.
		k.shafts[0].state = 3; foreach (var s in k.shafts) s.controller = k;
		var b = Go<Level076Button>("Btn", 0, 1, 1); b.shaft = k.shafts[0]; b.secondShaft = k.shafts[1]; b.controller = k; k.buttons = new[] { b };
		Open();
		Tap(0, 1);
		Assert.False(GameObject.Find("Skel").GetComponent<Collider2D>().enabled);
	}

	[Fact]
	public void Level077_CoverClockMirrorSwapBooks()
	{
		var c = Level(77);
		var sh = Off(Go<Level077Shelf>("Shelf", 2, 3, 1)); sh.button = sh.GetComponent<Collider2D>(); sh.openedDoor = Sr("Door"); sh.controller = c;
		var bd = Go("Board"); bd.SetActive(false); sh.board = bd.GetComponent<Collider2D>();
		// `at[i]` is book i's starting place. Books 0 and 1 start swapped, and books 2 to 5 start
		// on their own places.
		var pl = new Level077BookPlace[6]; sh.books = new Level077Book[6]; int[] at = { 1, 0, 2, 3, 4, 5 };
		// Place i sits at x = -3 + 1.2i, on the hidden board.
		for (int i = 0; i < 6; i++) pl[i] = Go<Level077BookPlace>("P" + i, -3 + 1.2f * i, 0, 0, bd);
		for (int i = 0; i < 6; i++)
		{
			var b = sh.books[i] = Go<Level077Book>("K" + i, -3 + 1.2f * at[i], 0, 1, bd);
			// Every book can be dropped on any of the six places.
			var e = En(b); foreach (var p in pl) e.objects.Add(p.transform);
			// Each book's only winning place is `pl[i]`, and each starting place records the book
			// on it.
			b.currPlace = pl[at[i]].transform; b.winningPlaces = new[] { pl[i].transform }; b.сontroller = sh; pl[at[i]].currBook = b.transform;
		}
		var cl = Go<Level077Clock>("Clock", -2, -3, 1); En(cl, Go("Mirror", -2, 3).transform);
		cl.shelfBtnCollider = sh.GetComponent<Collider2D>(); cl.shadow = Sr("Shadow");
		// The slidable cover sits over the clock at the same point (-2,-3).
		Go<Level077Cover>("Cover", -2, -3, 1.2f).gameObject.AddComponent<SlideBehaviours>();
		Open();
		// The cover slides aside to x -3, the clock goes to the mirror at (-2,3), and the shelf at
		// (2,3) is tapped.
		Drag(-2, -3, -3, -3); Drag(-2, -3, -2, 3); Tap(2, 3);
		// Book 0 starts on place 1 at x -3 + 1.2 = -1.8 and is dragged to place 0 at x -3, which
		// undoes the swap.
		Drag(-1.8f, 0, -3, 0, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level078_SlideFiguresHome()
	{
		var c = Level(78);
		// The button opens the hidden board.
		var bd = Go("Board"); bd.SetActive(false); Go<Level078Button>("Btn", 0, 3, 1).board = bd;
		var k = Go<Level078Controller>("Ctl"); k.doors = Sr("Doors"); k.controller = c;
		var p = new Level078Place[3];
		// Places sit at x -2, 0 and 2.
		for (int i = 0; i < 3; i++) p[i] = Go<Level078Place>("P" + i, 2 * i - 2, 0, 0, bd);
		// Places are chained left to right through `rightPlace`, and the first two start busy.
		p[0].rightPlace = p[1]; p[1].rightPlace = p[2]; p[0].isBusy = p[1].isBusy = true;
		k.figures = new Level078Figure[2];
		for (int i = 0; i < 2; i++)
		{
			var f = k.figures[i] = Go<Level078Figure>("F" + i, 2 * i - 2, 0, 1, bd); f.gameObject.AddComponent<SlideBehaviours>();
			// Figure i starts on place i and belongs one place to the right.
			f.currPlace = p[i]; f.homePlace = p[i + 1]; f.controller = k;
		}
		Open();
		// The first drag of F0 happens while P1 is still busy. F1 then moves from 0 to 1, and the
		// F0 drag is repeated.
		Tap(0, 3); Drag(-2, 0, -1, 0); Drag(0, 0, 1, 0); Drag(-2, 0, -1, 0, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level079_DragFiguresOntoTheLightBoard()
	{
		var c = Level(79);
		// The board starts inactive, and the button at (0,4) holds it.
		var k = Go<Level079Board>("Board", 0, -1); k.gameObject.SetActive(false); Go<Level079Button>("Btn", 0, 4, 1).board = k.gameObject;
		k.doors = Sr("Doors"); k.controller = c; k.requiredFigures = 2; k.lights = new[] { Sr("L0"), Sr("L1") }; k.figures = new SpriteRenderer[2];
		for (int i = 0; i < 2; i++)
		{
			// Figures sit at x -2 and 2, at local y -3 on the board.
			var f = Go<Level079Figure>("F" + i, 4 * i - 2, -3, 1, k.gameObject); f.gameObject.AddComponent<FreeDragBehaviours>();
			// Slot i is at local (2i-1, 1), and each figure's sprite is registered with the board.
			f.boardPosition = Go("Slot" + i, 2 * i - 1, 1, 0, k.gameObject).transform; f.controller = k; k.figures[i] = f.GetComponent<SpriteRenderer>();
		}
		Open();
		// Drags start at y -4, the figures' -3 shifted by the board's -1. They end at (±1,0), the
		// slots shifted the same way.
		Tap(0, 4); Drag(-2, -4, -1, 0); Drag(2, -4, 1, 0, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level080_MoveSnowRepairWiresDetonate()
	{
		var c = Level(80);
		// The detonator starts with its collider off, and one rock is listed as exploding.
		var d = Off(Go<Level080Detonator>("Det", 0, 3, 1)); d.handle = Sr("Handle").transform; d.explodingObjects = new[] { Go("Rock") };
		d.doors = Sr("Doors"); d.explosion = Sr("Flash"); d.controller = c;
		var s = Go<Level080Snow>("Snow", -2, 0, 0.8f); var e = En(s);
		var p = new Level080Pyramid[3];
		for (int i = 0; i < 3; i++)
		{
			// Pyramids sit at x -2, 0 and 2, and every pyramid is a drop target for the snow.
			p[i] = Go<Level080Pyramid>("P" + i, 2 * i - 2, 0); e.objects.Add(p[i].transform);
			// Each wire starts with its collider off, sits under its pyramid at y -2 and
			// references the detonator.
			var w = Off(Go<Level080Wire>("W" + i, 2 * i - 2, -2, 0.8f)); w.tape = Sr("Tape" + i); w.detonator = d;
			p[i].wire = w.GetComponent<Collider2D>(); p[i].middleSnow = Sr("M" + i); p[i].bigSnow = Sr("Big" + i);
			// Pyramid 0's free-snow list is empty, and pyramids 1 and 2 list the one snow.
			p[i].freeSnows = i == 0 ? new List<Level080Snow>() : new List<Level080Snow> { s };
		}
		// The snow starts on pyramid 0 with a count of 1. Only pyramid 2 gets the detonator
		// reference.
		p[0].count = 1; s.currPyramid = p[0]; p[2].detonator = d;
		Open();
		// The snow moves from pyramid 0 to 1 to 2 and back to 0. After each move, the wire under
		// the pyramid it left is tapped.
		Drag(-2, 0, 0, 0); Tap(-2, -2); Drag(0, 0, 2, 0); Tap(0, -2); Drag(2, 0, -2, 0); Tap(2, -2);
		// The final tap is on the detonator at (0,3).
		Tap(0, 3, 3);
		Assert.True(Done);
	}
}
