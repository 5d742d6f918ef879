/*
 * Each test builds one level's scene with `Go`/`Sr`, links the level components to the controller
 * from `Level(n)`, calls `Open()` and scripts the solving input. Most tests end by asserting
 * `Done`. Level082 also checks the button state partway through, and Level083 goes on to test its
 * cell-filling logic after the level is done. Scripted coordinates repeat the positions given at
 * creation, so layout and input have to change together. Level083 seeds Unity's `Random` so its
 * spawns repeat from run to run.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

public class Levels081To090
{
	[Fact]
	public void Level081_SwipeTheRulerOverNineDots()
	{
		var c = Level(81);
		var board = Go("Board", -4, -2); board.SetActive(false);
		Go<Level081Button>("Button", 0, 5, 1).board = board;
		// The ruler sits on the hidden board and slides.
		var r = Go<Level081Ruler>("Ruler", 0, 0, 0.8f, board); r.gameObject.AddComponent<SlideBehaviours>();
		// Steps of 1 on both axes mean one drag unit moves the ruler one step.
		r.xStep = r.yStep = 1; r.rulerCollider = r.GetComponent<Collider2D>(); r.star = Sr("Star"); r.doors = Sr("Doors"); r.board = board; r.controller = c;
		var l = Sr("Line"); r.points = new Level081Point[9];
		// Points get x values 1 to 9, all share one line sprite and all point back to the ruler.
		for (int i = 0; i < 9; i++) { var p = r.points[i] = Go<Level081Point>("P" + i); p.x = i + 1; p.ruler = r; p.lLeft = p.lRight = l; }
		// The neighbours form a ring: `(i + 8) % 9` is the left neighbour and `(i + 1) % 9` the
		// right. Point 0's left is point 8, and point 8's right is point 0.
		for (int i = 0; i < 9; i++) { r.points[i].pLeft = r.points[(i + 8) % 9]; r.points[i].pRight = r.points[(i + 1) % 9]; }
		Open();
		Tap(0, 5);
		// Nine one-unit drags run from x -4 to x 5 along y -2, which is the board's y.
		for (int i = 0; i < 9; i++) Drag(i - 4, -2, i - 3, -2);
		Player.Wait(2);
		Assert.True(Done);
	}

	[Fact]
	public void Level082_ShawlWipesTheMudThenTheCode()
	{
		var c = Level(82);
		// The button collider starts disabled.
		var b = Off(Go<BoxCollider2D>("Button", 0, 3, 1));
		// The shawl's drop target is the mud at (0,3), and it holds the button collider.
		var s = Go<Entity>("Shawl", -3, 0, 1); var sh = s.gameObject.AddComponent<Level082Shawl>(); sh.button = b; sh.mud = Sr("Mud", 0, 3); s.objects.Add(sh.mud.transform);
		var k = Go<Level082CodeLock>("Lock", 3, 0, 1); k.password = "4071"; k.controller = c; k.button = b; k.openedDoor = Sr("Door"); k.openedLock = Sr("OpenLock");
		Open();
		// Dragging the shawl onto the mud has to enable the button before the lock can be used.
		Drag(-3, 0, 0, 3);
		Assert.True(GameObject.Find("Button").GetComponent<Collider2D>().enabled);
		Tap(3, 0);
		// The typed digits match the lock's password.
		Type("4071");
		Player.Wait(1);
		Assert.True(Done);
	}

	[Fact]
	public void Level083_MergeTheTilesBreakTheWatermelonUseTheKey()
	{
		// Seeding `Random` makes spawns repeat in the same order on every run.
		var c = Level(83); Random.InitState(83);
		// The registered prefab is what the board spawns as a first-stage item.
		var st = new GameObject("FirstStage"); st.AddComponent<SpriteRenderer>(); st.AddComponent<Level083Item>(); Player.Register("Level083/FirstStage", st);
		// The broken watermelon starts hidden.
		var rl = Go<Entity>("Rolling", -3, -4, 1); var ro = rl.gameObject.AddComponent<Level083Rolling>(); ro.watermelon = Go("Broken"); ro.watermelon.SetActive(false);
		var k = Go<Entity>("Key", 3, -6, 1); k.gameObject.SetActive(false); ro.key = k.gameObject;
		var ky = k.gameObject.AddComponent<Level083Key>(); ky.controller = c; ky.doors = Sr("Doors", 4, -8); k.objects.Add(ky.doors.transform);
		// The board's controller sits on a slidable object and starts inactive.
		var g = Go<SlideBehaviours>("Board", 0, 0, 4).gameObject.AddComponent<Level083Controller>(); g.gameObject.SetActive(false);
		// The 16 cells form a 4x4 grid: x = i % 4 - 1.5 spans -1.5 to 1.5, and y = 1.5 - i / 4
		// uses integer division. For example, cell 6 sits at (0.5, 0.5).
		for (int i = 0; i < 16; i++) Go<Level083Cell>("C" + i, i % 4 - 1.5f, 1.5f - i / 4, 0, g.gameObject);
		g.roller = rl; g.rolling = rl.GetComponent<Collider2D>(); g.stages = new Sprite[4]; g.stackWrapper = Go("Stack", 5, 0).transform; g.board = g.transform;
		g.tableWatermelon = Go("Watermelon", 0, -6).transform; g.tableWatermelon.gameObject.SetActive(false);
		var b = Go<Level083Button>("Button", 0, 5, 1); b.board = g.gameObject; b.rolling = g.rolling;
		Open();
		Tap(0, 5);
		// `g` is looked up again after the tap opens the board.
		g = Object.FindObjectOfType<Level083Controller>();
		int[] dx = { -1, 0, 1, 0 }, dy = { 0, -1, 0, -1 };
		// Swipes of 1.5 units cycle left, down, right, down until `IsComplete` is set, for at most
		// 400 swipes.
		for (int i = 0; i < 400 && !g.IsComplete; i++) Drag(0, 0, dx[i % 4] * 1.5f, dy[i % 4] * 1.5f, 0.05f);
		Player.Wait(2);
		// The rolling pin at (-3,-4) goes to the table watermelon at (0,-6), then the key at
		// (3,-6) goes to the doors at (4,-8).
		Drag(-3, -4, 0, -6); Drag(3, -6, 4, -8);
		Assert.True(Done);
		// `Cell(i)` reads child i of the board and its `Level083Cell`.
		Level083Cell Cell(int i) => g.transform.GetChild(i).GetComponent<Level083Cell>();
		// Every empty cell gets an item popped off `itemsOnStack`, so every cell holds one item
		// before the next loop.
		for (int i = 0; i < 16; i++) if (Cell(i).GetChild() == null) g.itemsOnStack.Pop().transform.SetParent(Cell(i).transform);
		for (int i = 0; i < 16; i++) { Cell(i).GetChild().ResetType(); g.AddedItem(); Assert.Equal(1, Cell(i).transform.childCount); } // a new item takes the only free cell
	}

	[Fact]
	public void Level084_TurnTheRingUntilTheLettersFit()
	{
		var c = Level(84);
		var bd = Go<Level084Controller>("Board", 0, 0, 4); bd.gameObject.SetActive(false); bd.controller = c; bd.openedDoors = Sr("Doors"); bd.boardCollider = bd.GetComponent<Collider2D>();
		var bt = Go<Level084Button>("Button", 0, 5, 1); bt.board = bd.gameObject; bd.button = bt;
		var ci = Go<Level084Circle>("Ring", 0, 0, 1, bd.gameObject); ci.controller = bd; ci.isCW = true;
		// The board and the ring share one points array.
		bd.circles = new[] { ci }; bd.points = ci.points = new Level084Point[3]; bd.childs = new Level084Child[3];
		for (int i = 0; i < 3; i++)
		{
			// Point i's correct letter is "ABC"[i].
			var p = ci.points[i] = Go<Level084Point>("P" + i, i - 1, 1.5f, 0, bd.gameObject); p.correctLetter = "ABC"[i].ToString();
			// Point i starts holding "ABC"[(i+1)%3], so points 0, 1 and 2 show B, C and A. One
			// step of the ring puts each letter in place.
			var t = bd.childs[i] = Go<Level084Child>("T" + i, 0, 0, 0, p.gameObject); t.letter = "ABC"[(i + 1) % 3].ToString(); t.type = "x";
		}
		Open();
		// One tap on the ring at (0,0) follows opening the board.
		Tap(0, 5); Tap(0, 0); Player.Wait(2);
		Assert.True(Done);
	}

	[Fact]
	public void Level085_CutTheBagUnzipTankForcepsCleanTheCard()
	{
		var c = Level(85);
		var bd = Go<Level085BagBoard>("BagBoard", 0, 3, 2); bd.gameObject.SetActive(false);
		// The zip starts with its collider off, at local (0,0.5) on the board at (0,3), and drags
		// to an end value of 1.
		var z = Off(Go<DragBehaviours>("Zip", 0, 0.5f, 0.5f, bd.gameObject)); z.endValue = 1;
		var zp = z.gameObject.AddComponent<Level085Zip>(); zp.board = bd; zp.close = Sr("Close"); zp.open = Sr("Open"); zp.forceps = Sr("ForcepsSprite");
		// The bag covers no colliders of its own.
		var bag = Go<Level085BagButton>("Bag", 0, -3, 1); bag.board = bd.gameObject; bag.coveredColliders = new Collider2D[0];
		var tk = Go<Level085Tank>("Tank", 3, -3, 1); tk.finishPos = Go("TankEnd", 3, -4.5f).transform;
		// The forceps start inactive, and the tank holds a reference to them.
		var f = Go<Entity>("Forceps", -3, 0, 1); f.gameObject.SetActive(false); tk.forceps = f;
		var fo = f.gameObject.AddComponent<Level085Forceps>(); fo.forcepsCard = Go("FCard"); fo.oilCard = Go("OilCard");
		// The key card starts inactive and is assigned to the forceps.
		var k = Go<Entity>("Card", -4, -6, 1); k.gameObject.SetActive(false); fo.tablecard = k.gameObject;
		var kc = k.gameObject.AddComponent<Level085KeyCard>(); kc.mud = Sr("Mud", 0, -6); kc.whipedDirt = Sr("Wiped", 0, -6.5f); kc.doorLock = Sr("Lock", 4, -6); kc.doors = Sr("Doors"); kc.controller = c; k.objects.Add(kc.mud.transform);
		// Opening the board activates the forceps and covers the tank collider.
		bd.openObjects = new[] { f.gameObject }; bd.button = bag.GetComponent<Collider2D>(); bd.coveredColliders = new[] { tk.GetComponent<Collider2D>() };
		// The scalpel's drop target is the bag.
		var s = Go<Entity>("Scalpel", -3, -3, 1); s.objects.Add(bag.transform); var sc = s.gameObject.AddComponent<Level085Scalpel>();
		sc.zip = z.GetComponent<Collider2D>(); sc.boardcollider = bd.GetComponent<Collider2D>(); sc.floorBagCollider = bd.button; sc.tankCollider = bd.coveredColliders[0];
		sc.board = bd.gameObject; sc.bigScalpel = Go("BigScalpel", -1, 0, 0, bd.gameObject); sc.bigScalpel.SetActive(false); sc.cloth = Sr("Cloth");
		Open();
		// The scalpel goes onto the bag at (0,-3). Then the zip at y 3.5 (3 + 0.5) is pulled right
		// and the tank at (3,-3) is tapped.
		Drag(-3, -3, 0, -3); Drag(0, 3.5f, 1.2f, 3.5f); Tap(-0.7f, 2.3f); Tap(3, -3);
		// The forceps go to the tank's finish point (3,-4.5). The card wipes the mud at (0,-6) and
		// then reaches the lock at (4,-6).
		Drag(-3, 0, 3, -4.5f); Drag(-4, -6, 0, -6); Drag(-4, -6, 4, -6);
		Assert.True(Done);
	}

	[Fact]
	public void Level086_DetectorFindsTheKeyOilTheLock()
	{
		var c = Level(86);
		// The detector starts inactive.
		var dt = Go<FreeDragBehaviours>("Detector", 0, 0, 1); var de = dt.gameObject.AddComponent<Level086Detector>(); dt.gameObject.SetActive(false);
		de.display = Go<SpriteRenderer>("Display", 0, 0.3f, 0, dt.gameObject); de.keyPos = Go("KeyPos", 2, -3).transform;
		// The key starts inactive, on the detector's key position (2,-3).
		var k = Go<Entity>("Key", 2, -3, 1); k.gameObject.SetActive(false); de.key = k.transform;
		var ky = k.gameObject.AddComponent<Level086Key>(); ky.controller = c; ky.doors = Sr("Doors"); ky.doorLock = Sr("Lock", 4, -6);
		var bt = Go<Entity>("Battery", -3, -3, 1); bt.gameObject.AddComponent<Level086Battery>().detector = de;
		// The hidden detector links the battery, the display and the detector.
		var h = Go<Level086HiddenDetector>("Hidden", -3, 3, 1); h.battery = bt; h.display = de.display.transform; h.detector = dt.transform;
		// The oil starts with its collider off and holds the key and the lock.
		var o = Off(Go<Entity>("Oil", 3, 0, 1)); var ol = o.gameObject.AddComponent<Level086Oil>(); ol.key = k; ol.doorLock = ky.doorLock.transform; ol.shadow = Sr("Shadow");
		o.objects.Add(Sr("Rust", 4, -6).transform);
		var w = Go<Level086Window>("Window", 3, 3, 1); w.openWindow = Sr("OpenWindow"); w.oil = o.GetComponent<Collider2D>();
		Open();
		// Order: reveal the detector, drop the battery on its display at (0,0.3), move the
		// detector to the key spot, open the window, oil the rust at (4,-6), then move the key to
		// the lock.
		Tap(-3, 3); Drag(-3, -3, 0, 0.3f); Drag(0, 0, 2, -3); Tap(3, 3); Drag(3, 0, 4, -6); Drag(2, -3, 4, -6);
		Assert.True(Done);
	}

	[Fact]
	public void Level087_PushTheBallToTheFinish()
	{
		var c = Level(87);
		var bd = Go("Board"); bd.SetActive(false); Go<Level087Table>("Table", 0, 5, 1).board = bd;
		var ball = Go<Rigidbody2D>("Ball", -2, 0, 0.5f, bd);
		// Holding this button applies a force of (2,0) to the ball.
		var bt = Go<Level087Button>("Right", 0, -3, 1, bd); bt.ball = ball; bt.force = new Vector2(2, 0);
		// The finish is at x 1, three units right of the ball's start at x -2.
		var f = Go<Level087Finish>("Finish", 1, 0, 1, bd); f.board = bd; f.buttons = new[] { bt }; f.ball = ball; f.openDoor = Go("OpenDoor"); f.openDoor.SetActive(false); f.closeDoor = Go("CloseDoor");
		var k = Go<Entity>("Key", -3, -6, 1); k.gameObject.SetActive(false); f.key = k.gameObject;
		var ky = k.gameObject.AddComponent<Level087Key>(); ky.controller = c; ky.doors = Sr("Doors", 3, -6); k.objects.Add(ky.doors.transform);
		Open();
		// The pointer is held on the button for 1.5 s. The 2 s wait after release lets the ball
		// settle.
		Tap(0, 5); Player.PointerDown(new Vector2(0, -3)); Player.Wait(1.5f); Player.PointerUp(new Vector2(0, -3)); Player.Wait(2);
		Drag(-3, -6, 3, -6);
		Assert.True(Done);
	}

	[Fact]
	public void Level088_TapTheStonesInOrder()
	{
		var c = Level(88);
		var g = Go<Level088Controller>("Stones"); g.code = "312"; g.doors = Sr("Doors"); g.controller = c; g.buttons = new Level088Button[3];
		// Stone i is placed at x = 2i - 2 and holds value i + 1, so taps at x 2, -2, 0 enter "3",
		// "1", "2".
		for (int i = 0; i < 3; i++) { var b = g.buttons[i] = Go<Level088Button>("S" + i, i * 2 - 2, 0, 1); b.value = (i + 1).ToString(); b.controller = g; }
		Open();
		Tap(2, 0); Tap(-2, 0); Tap(0, 0);
		Assert.True(Done);
	}

	[Fact]
	public void Level089_ConnectFiveCoinPairs()
	{
		var c = Level(89);
		var bd = Go<Level089Controller>("Board"); bd.gameObject.SetActive(false); bd.cover = Go("Cover");
		Go<Level089Button>("Button", 0, 5, 1).board = bd.gameObject;
		// One line sprite is shared by every cell, and the active list fills as cells are made.
		var l = Sr("Line"); bd.cells = new Level089Cell[10]; bd.activeCells = new List<Level089Cell>();
		for (int i = 0; i < 10; i++)
		{
			// The cells form two columns at x ±0.5 and rows at y -2 to 2. `coinType = i / 2 + 1`
			// gives each row a matching pair: cells 4 and 5 are both type 3.
			var e = bd.cells[i] = Go<Level089Cell>("C" + i, i % 2 - 0.5f, i / 2 - 2, 0.9f, bd.gameObject); e.coinType = i / 2 + 1; e.controller = bd;
			e.leftLine = e.rightLine = e.upLine = e.bottomLine = e.lightPoint = l; bd.activeCells.Add(e);
		}
		// Only horizontal neighbours within a row are linked.
		for (int i = 0; i < 10; i += 2) { bd.cells[i].rightCell = bd.cells[i + 1]; bd.cells[i + 1].leftCell = bd.cells[i]; }
		// The key starts with its collider off, and the board holds that collider.
		var k = Off(Go<Entity>("Key", -3, -6, 1)); bd.key = k.GetComponent<Collider2D>();
		var ky = k.gameObject.AddComponent<Level089Key>(); ky.controller = c; ky.doors = Sr("Doors", 3, -6); k.objects.Add(ky.doors.transform);
		Open();
		Tap(0, 5);
		// Each drag joins one row's pair, going from x -0.5 to 0.5.
		for (int i = 0; i < 5; i++) Drag(-0.5f, i - 2, 0.5f, i - 2, 0.1f);
		Player.Wait(2); Drag(-3, -6, 3, -6);
		Assert.True(Done);
	}

	[Fact]
	public void Level090_BuildTheSnowman()
	{
		var c = Level(90);
		var sm = Go<Level090Snowman>("Snowman"); sm.requiredItems = 3; sm.arm = Go("Arm"); sm.arm.SetActive(false);
		var k = Go<Entity>("Key", -4, 4, 1); k.gameObject.SetActive(false); sm.key = k.gameObject;
		var ky = k.gameObject.AddComponent<Level090Key>(); ky.controller = c; ky.doors = Sr("Doors"); ky.doorLock = Sr("Lock", 4, 4); k.objects.Add(ky.doorLock.transform);
		// The knife starts with its collider off and uses shake input.
		var kn = Off(Go<Entity>("Knife", 4, 7, 1)); kn.gameObject.AddComponent<ShakePhoneBehaviours>(); kn.gameObject.AddComponent<Level090Knife>();
		// The bucket sits at (0,5) and slides.
		var bu = Go<SlideBehaviours>("Bucket", 0, 5, 1).gameObject.AddComponent<Level090Bucket>(); bu.cover = Go("Cover");
		var sb = new Level090Snowball[3]; var balls = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			float x = i * 3 - 3;
			// Element i sits at x = 3i - 3 (-3, 0, 3), starts disabled with its collider off, and
			// is a drop target for the knife.
			var e = Off(Go<Entity>("E" + i, x, -3, 1)); e.enabled = false; kn.objects.Add(e.transform);
			// Each element moves to y -5 when active and has no next elements.
			var se = e.gameObject.AddComponent<Level090SnowmanElement>(); se.snowman = sm; se.nextElements = new Entity[0]; se.activePos = new Vector3(x, -5, 0);
			// Each element's slot at y -7 starts hidden.
			var slot = Go("Slot" + i, x, -7); slot.SetActive(false); e.objects.Add(slot.transform);
			// Each snowball starts inactive above its element, at y 2.
			sb[i] = Go<SlideBehaviours>("Snowball" + i, x, 2, 1).gameObject.AddComponent<Level090Snowball>(); sb[i].gameObject.SetActive(false);
			sb[i].obj = Go("Body" + i, x, 0); sb[i].obj.SetActive(false); sb[i].snowmanElement = e; sb[i].scaleOnEnd = Vector3.one;
			// All three ball transforms share the point (0,5).
			balls[i] = Go("Ball" + i, 0, 5).transform;
		}
		bu.ball_1 = balls[0]; bu.ball_2 = balls[1]; bu.ball_3 = balls[2]; bu.snowball_1 = sb[0]; bu.snowball_2 = sb[1]; bu.snowball_3 = sb[2];
		Open();
		// The bucket is slid up one unit, and the wait lets the snowballs appear.
		Drag(0, 5, 0, 6); Player.Wait(1);
		for (int i = 0; i < 3; i++) Drag(i * 3 - 3, 2, i * 3 - 2, 2);
		Shake();
		// Acceleration (0,0,-1) is held for 1.5 s after the shake.
		Player.acceleration = new Vector3(0, 0, -1); Player.Wait(1.5f);
		// Each drag starts at (0,-0.8) and ends on element i at y -3.
		for (int i = 0; i < 3; i++) Drag(0, -0.8f, i * 3 - 3, -3);
		// Each element is dragged from its active height -5 to its slot at -7.
		for (int i = 0; i < 3; i++) Drag(i * 3 - 3, -5, i * 3 - 3, -7);
		Drag(-4, 4, 4, 4);
		Assert.True(Done);
	}
}
