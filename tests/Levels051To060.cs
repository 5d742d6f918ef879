/*
 * Scripted play-throughs of levels 51 to 60 as xUnit facts. Each test wires the level's objects in
 * code, often adding level components next to Entity, FreeDragBehaviours or DragBehaviours on the
 * same GameObject, and uses loops to build repeated parts whose positions and goal values are
 * computed from the loop index. After Open() it replays inputs at those computed coordinates and
 * asserts Done. One test also checks that a final tap leaves the board unfindable.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

public class Levels051To060
{
	/// <summary>
	/// Part i is created at x = 6i - 3 and gets boardPosition x = 2i - 1, so part 0 moves from (-3,
	/// -2) to (-1, 0) and part 1 from (3, -2) to (1, 0), which are the two drags below;
	/// requiredFigures 2 matches the part count.
	/// </summary>
	[Fact]
	public void Level051_UncoverFrameAssembleJigsawUseKey()
	{
		var c = Level(51);
		var door = Sr("Door", 4, -4);
		var f = Go<Level051Frame>("Frame", 3, 3, 1); Off(f);
		Go<Level051Cloth>("Cloth", -3, 3, 1).frame = f.GetComponent<Collider2D>();
		var board = Go("Board"); board.SetActive(false);
		// The key starts inactive, and its objects list holds the door it is later dragged to at
		// (4, -4).
		var key = Go<Entity>("Key", 0, -4, 1); key.gameObject.SetActive(false); key.objects.Add(door.transform);
		var k = key.gameObject.AddComponent<Level051Key>(); k.openedDoors = door; k.controller = c;
		f.board = board; f.key = key.gameObject; f.boardCollider = board.GetComponent<Collider2D>(); f.btnCollider = f.GetComponent<Collider2D>();
		f.floorFigures = Sr("FloorFigures"); f.requiredFigures = 2;
		for (int i = 0; i < 2; i++)
		{
			var p = Go<FreeDragBehaviours>("Part" + i, 6 * i - 3, -2, 1, board).gameObject.AddComponent<Level051Part>();
			p.boardPosition = new Vector3(2 * i - 1, 0, 0); p.controller = f;
		}
		Open();
		Tap(-3, 3); Tap(3, 3);
		Drag(-3, -2, -1, 0); Drag(3, -2, 1, 0, 1.5f);
		Drag(0, -4, 4, -4);
		Assert.True(Done);
	}

	/// <summary>
	/// Frames sit at x = -1 and 1 with index i but position 1 - i, so frame 0 starts with position
	/// 1 and frame 1 with position 0; the taps at (-1, 0) and (1, 0) touch both frames.
	/// </summary>
	[Fact]
	public void Level052_OrderFilmFramesPutDiscInCamera()
	{
		var c = Level(52);
		var door = Sr("Door", 4, -4); var cam = Sr("Camera", 2, -3);
		var board = Go("Board"); board.SetActive(false);
		Go<Level052DiscBroken>("DiscBroken", -3, 4, 1).board = board;
		var film = Go<Level052Film>("Film", 0, 0, 0, board);
		var disc = Go<Entity>("Disc", -3, -3, 1); disc.gameObject.SetActive(false); disc.objects.Add(cam.transform);
		var d = disc.gameObject.AddComponent<Level052Disc>(); d.numbers = Go<TextMesh>("Numbers"); d.openedDoors = door; d.controller = c;
		// arrows and boardColliders are the same empty array.
		film.board = board; film.disc = disc.gameObject; film.arrows = film.boardColliders = new Collider2D[0];
		film.frames = new Level052Frame[2];
		for (int i = 0; i < 2; i++)
		{
			var fr = film.frames[i] = Go<Level052Frame>("Frame" + i, 2 * i - 1, 0, 1, film.gameObject);
			fr.film = film; fr.index = i; fr.position = 1 - i;
		}
		Open();
		Tap(-3, 4); Tap(-1, 0); Tap(1, 0, 2.5f);
		Drag(-3, -3, 2, -3, 7);
		Assert.True(Done);
	}

	/// <summary>
	/// The magnet starts on place A, which is marked busy and holds it, and its goal is place B; A
	/// and B list each other as neighbors, so the single drag from (-1, 0) to (1, 0) moves it one
	/// step.
	/// </summary>
	[Fact]
	public void Level053_SlideMagnetToItsPlace()
	{
		var c = Level(53);
		var ctl = Go<Level053Controller>("Controller"); ctl.controller = c; ctl.OpenedDoors = Sr("Door", 4, -4);
		var wb = ctl.wallBoard = Go<Level053RecipeBoard>("WallBoard", -3, 4, 1); wb.board = Go("Recipe"); wb.board.SetActive(false);
		var a = Go<Level053Place>("PlaceA", -1, 0); var b = Go<Level053Place>("PlaceB", 1, 0);
		var m = Go<Entity>("Magnet", -1, 0, 1); m.objects.Add(b.transform);
		var mg = m.gameObject.AddComponent<Level053Magnet>(); mg.currPlace = a; mg.winPlace = b; mg.controller = ctl;
		a.isBusy = true; a.currMagnet = m; a.neighbors = new[] { b }; b.neighbors = new[] { a };
		ctl.places = new[] { a, b }; ctl.magnets = new[] { mg };
		Open();
		Tap(-3, 4);
		Drag(-1, 0, 1, 0, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level054_DropHandleBreakBoxesChargeGunShootSensor()
	{
		var c = Level(54);
		var h = Go<Level054Handle>("Handle", -3, 3, 1); h.sprite = h.GetComponent<SpriteRenderer>(); h.handCollider = h.GetComponent<Collider2D>();
		var fh = Go<Entity>("FloorHandle", -3, -3, 1); Off(fh); fh.GetComponent<SpriteRenderer>().enabled = false; h.floorHand = fh.gameObject;
		// The box is a DragBehaviours with endValue 0 and is dragged from (2, 0) to (0, 0) below.
		var box = Go<DragBehaviours>("Box", 2, 0, 1); box.endValue = 0; box.gameObject.AddComponent<Level054Box>().handle = fh;
		var sensor = Go("Sensor", 4, 3);
		var gun = Go<Entity>("Gun", -4, 0, 1); var g = gun.gameObject.AddComponent<Level054Gun>();
		g.sensorExplosion = Sr("Explosion"); g.fire = Sr("Fire"); g.openedDoors = Sr("Door"); g.indicatorLight = Sr("Light"); g.sensor = sensor; g.controller = c;
		var cart = Go<Entity>("Cartridge", 3, -3, 1); var cc = cart.gameObject.AddComponent<Level054Cartridge>(); cc.sensor = sensor.transform; cc.gun = gun;
		var f = fh.gameObject.AddComponent<Level054FloorHandle>(); f.cartridge = cart; f.gun = gun.transform;
		f.boxes = new GameObject[3];
		// Three broken-box objects start inactive, one for each floor-handle drag in the loop
		// below.
		for (int i = 0; i < 3; i++) { f.boxes[i] = Go("Broken" + i); f.boxes[i].SetActive(false); }
		Open();
		// The handle at (-3, 3) is tapped three times, the first two with 2.7 as the third
		// argument.
		Tap(-3, 3, 2.7f); Tap(-3, 3, 2.7f); Tap(-3, 3);
		Drag(2, 0, 0, 0);
		for (int i = 0; i < 3; i++) Drag(-3, -3, 0, 0);
		// The cartridge at (3, -3) goes to the gun at (-4, 0), then the gun is dragged to the
		// sensor at (4, 3).
		Drag(3, -3, -4, 0); Drag(-4, 0, 4, 3, 4);
		Assert.True(Done);
	}

	[Fact]
	public void Level055_PressPlusThenMinusOnTheBeats()
	{
		var c = Level(55);
		var line = Go<Level055Line>("Line"); line.controller = c; line.openedDoors = Sr("Door"); line.time = 3;
		line.point = Go("Point", -0.75f, 0, 0, line.gameObject).transform; line.tail = Go<ParticleSystem>("Tail"); line.screen = Go("Screen");
		line.wayPoints = new Transform[6];
		// Waypoint i lies at x = i + 1 and y = 0 when i % 3 is 0, else 1 - 2 * (i / 3), giving (1,
		// 0), (2, 1), (3, 1), (4, 0), (5, -1), (6, -1).
		for (int i = 0; i < 6; i++) line.wayPoints[i] = Go("W" + i, i + 1, i % 3 == 0 ? 0 : 1 - 2 * (i / 3)).transform;
		line.buttons = new Level055DefibrillatorBtn[2];
		for (int i = 0; i < 2; i++)
		{
			var b = line.buttons[i] = Go<Level055DefibrillatorBtn>("Btn" + i, 4 * i - 2, -4, 1);
			// Button 0 at (-2, -4) is plus and button 1 at (2, -4) is minus.
			b.line = line; b.btnHighlighter = Sr("Hl" + i); b.isMinusBtn = i == 1;
		}
		Open();
		// The 3.5-second wait is longer than line.time of 3, and the plus tap comes before the
		// minus tap.
		Player.Wait(3.5f);
		Tap(-2, -4, 5); Tap(2, -4, 6);
		Assert.True(Done);
	}

	[Fact]
	public void Level056_RaiseJugsAndShootThemWithTheSlingshot()
	{
		var c = Level(56);
		var door = Sr("Door", -4, -4);
		var key = Go<Entity>("Key", 4, -4, 1); key.objects.Add(door.transform);
		var k = key.gameObject.AddComponent<Level056Key>(); k.openedDoors = door; k.controller = c;
		var aim = Go<FreeDragBehaviours>("Aim", 0, 0, 0.6f); aim.gameObject.AddComponent<Animator>(); var ac = aim.gameObject.AddComponent<Level056Aim>();
		var sling = Go("Sling"); var st = Go<Level056Stone>("Stone", 0, -4, 1);
		st.aim = aim.transform; st.jugs = new List<Level056Jug>(); st.slingshot = sling; st.elastic = Sr("Elastic"); st.aimController = ac;
		// The aim, sling and stone start inactive, and the slingshot tap at (0, -2) comes first.
		foreach (var o in new[] { aim.gameObject, sling, st.gameObject }) o.SetActive(false);
		var s = Go<Level056Slingshot>("Slingshot", 0, -2, 1); s.stone = st.gameObject; s.slingshot = sling; s.aim = aim.gameObject;
		for (int i = 0; i < 4; i++)
		{
			// The four jugs sit at x = -3, -1, 1 and 3 on y = 1.
			var j = Go<Level056Jug>("Jug" + i, 2 * i - 3, 1, 0.8f);
			j.controller = st; j.explosion = Sr("Boom" + i); j.key = key.gameObject; j.isOnBox = true;
		}
		Open();
		Tap(0, -2);
		float ax = 0, ay = 0;
		for (int i = 0; i < 4; i++)
		{
			Tap(2 * i - 3, 1);
			// The assignments inside the call update ax and ay, so each aim drag starts where the
			// last one ended: (0, 0) to (-3, 2.7), then (-3, 2.7) to (-1, 2.7), and so on.
			Drag(ax, ay, ax = 2 * i - 3, ay = 2.7f);
			for (int n = 0; n < 3; n++) Tap(0, -4);
		}
		Drag(3, 0.15f, -4, -4);
		Assert.True(Done);
	}

	[Fact]
	public void Level057_TurnTheLetterRing()
	{
		var c = Level(57);
		var door = Sr("Door", -3, -4);
		var key = Go<Entity>("Key", 3, -4, 1); key.objects.Add(door.transform); key.gameObject.SetActive(false);
		var ctl = Go<Level057Controller>("Board", 0, 0, 8); ctl.gameObject.SetActive(false);
		var btn = Go<Level057Button>("Button", 0, 4.5f, 1); btn.board = ctl.gameObject;
		ctl.key = key; ctl.button = btn; ctl.controller = c; ctl.openedDoors = door;
		var ring = Go<Level057Circle>("Ring", 0, 0, 3, ctl.gameObject); ring.controller = ctl;
		ctl.circles = new[] { ring }; ctl.points = ring.points = new Level057Point[3]; ctl.childs = new Level057Child[3];
		for (int i = 0; i < 3; i++)
		{
			// Point i sits at (i - 1, 1 - i % 2): (-1, 1), (0, 0), (1, 1). The child letters C, A,
			// B against correct letters A, B, C line up after one cyclic step, each child letter
			// moving back one point.
			var p = ctl.points[i] = Go<Level057Point>("P" + i, i - 1, 1 - (i % 2), 0, ring.gameObject); p.correctLetter = "ABC".Substring(i, 1);
			ctl.childs[i] = Go<Level057Child>("L" + i, 0, 0, 0, p.gameObject); ctl.childs[i].letter = "CAB".Substring(i, 1);
		}
		Open();
		Tap(0, 4.5f); Tap(0, 0, 1.5f);
		Drag(3, -4, -3, -4);
		Assert.True(Done);
	}

	[Fact]
	public void Level058_SetTheClockHands()
	{
		var c = Level(58);
		Go<Level058Grass>("Grass", -4, -4.5f, 1); var mud = Go<Level058Mud>("Mud", 3, -4.5f, 2); mud.scrubSpeed = 10;
		var clk = Go<Level058Clocks>("Board", 0, 0, 8); clk.gameObject.SetActive(false);
		clk.wallClocks = Go<Level058WallClocks>("WallClock", 0, 4.5f, 1); clk.wallClocks.board = clk.gameObject;
		clk.openedDoors = Sr("Door"); clk.controller = c; clk.clockCollider = clk.GetComponent<Collider2D>();
		var hands = new Level058Hand[2];
		for (int i = 0; i < 2; i++)
		{
			var h = hands[i] = Go<Level058Hand>("Hand" + i, 4 * i - 2, 0, 2, clk.gameObject);
			// requiredTimeAngle is 90 for the hour hand (i = 0) and 270 for the minute hand (i =
			// 1).
			h.controller = clk; h.wallHand = Go("WallHand" + i).transform; h.requiredTimeAngle = 90 + 180 * i;
		}
		clk.hourHand = hands[0]; clk.minuteHand = hands[1];
		Open();
		// The grass is tapped and the mud scrubbed with a one-unit drag before the wall clock at
		// (0, 4.5) is tapped.
		Tap(-4, -4.5f); Drag(2.5f, -4.5f, 3.5f, -4.5f);
		Tap(0, 4.5f);
		Drag(-1.2f, 0, -2, 0.8f); Drag(2.8f, 0, 2, -0.8f, 3);
		Assert.True(Done);
		Tap(0, 4.5f);
		// GameObject.Find returns only active objects, so this passes once the second wall clock
		// tap leaves the board inactive or gone.
		Assert.Null(GameObject.Find("Board"));
	}

	[Fact]
	public void Level059_TurnTilesOfBothRings()
	{
		var c = Level(59);
		var board = Go("Board"); var rings = new Level059Controller[2];
		for (int r = 0; r < 2; r++)
		{
			var ring = rings[r] = Go<Level059Controller>("Ring" + r, 0, 0, 0, board);
			ring.controller = c; ring.openedDoors = Sr("Door" + r); ring.board = board;
			ring.elements = new Level059Element[8]; ring.colliders = new Collider2D[8];
			for (int k = 0; k < 8; k++)
			{
				// Element k of ring r sits at x = k - 3.5 and y = 2r - 1, so element 0 of ring 0
				// is at (-3.5, -1) and of ring 1 at (-3.5, 1), the two tapped points.
				var e = ring.elements[k] = Go<Level059Element>("E" + r + k, k - 3.5f, 2 * r - 1, 0.8f, ring.gameObject);
				// Element 0 starts at state 8, element 1 at 2 and the other six at 1, the same in
				// both rings.
				e.index = k; e.controller = ring; e.state = k == 0 ? 8 : k == 1 ? 2 : 1; ring.colliders[k] = e.GetComponent<Collider2D>();
			}
		}
		rings[0].otherController = rings[1]; rings[1].otherController = rings[0];
		Open();
		Tap(-3.5f, -1); Tap(-3.5f, 1, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level060_DrawThreeBoardsInOneStroke()
	{
		var c = Level(60);
		var ctl = Go<Level060Controller>("Controller"); ctl.openedDoors = Sr("Door"); ctl.controller = c; ctl.boards = new GameObject[3];
		for (int b = 0; b < 3; b++)
		{
			// Only board 2 starts active.
			var board = Go<Level060Board>("Board" + b); board.controller = ctl; board.linesCount = 2; board.gameObject.SetActive(b == 2);
			ctl.boards[b] = board.gameObject; board.points = new Level060Point[3];
			var lines = new[] { Sr("Line" + b + "a"), Sr("Line" + b + "b") };
			for (int i = 0; i < 3; i++)
			{
				var p = board.points[i] = Go<Level060Point>("P" + b + i, 2 * i - 2, 0, 0.6f, board.gameObject);
				p.board = board; p.currLines = new List<SpriteRenderer>();
				// Point i sits at x = 2i - 2: point 0 holds line a, point 1 both lines and point 2
				// line b, so a stroke from x = -2 to 2 passes over both lines.
				p.lines = i == 0 ? new[] { lines[0] } : i == 1 ? lines : new[] { lines[1] };
			}
		}
		Open();
		// Three strokes for three boards, alternating left-to-right and right-to-left.
		Drag(-2, 0, 2, 0, 1.2f); Drag(2, 0, -2, 0, 1.2f); Drag(-2, 0, 2, 0, 1.7f);
		Assert.True(Done);
	}
}
