/*
 * Scripted play-throughs of levels 61 to 70 as xUnit facts, built the same way: objects wired by
 * field, Open(), then inputs and a Done check. The Set helper writes private instance fields by
 * reflection. Because it looks fields up on the object's runtime type with NonPublic | Instance, a
 * misspelled name or a private field declared on a base class gives a null FieldInfo and SetValue
 * throws. The snake test drives input from a per-frame loop that reads the head's grid position
 * instead of a fixed script.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Play;

public class Levels061To070
{
	// Sets a private [SerializeField] field, as the scene does.
	static void Set(object o, string f, object v) => o.GetType().GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, v);

	/// <summary>
	/// P1 at (-1, -4) is tapped once and P2 at (1, -4) twice, against requiredColor 1 and 2.
	/// </summary>
	[Fact]
	public void Level061_PaintThePencils()
	{
		var c = Level(61);
		var box = Go<Level061Box>("Box", 0, 3, 1);
		var btn = Off(Go<Level061PencilsBtn>("PencilsBtn", -3, 3, 1));
		var b = Go<Level061PencilsController>("Board", 0, -4, 3); b.gameObject.SetActive(false);
		box.pencils = btn.GetComponent<Collider2D>(); btn.board = b.GetComponent<Collider2D>();
		b.button = box.pencils; b.controller = c; b.openedDoors = Sr("Doors");
		var p1 = Go<Level061Pencil>("P1", -1, 0, 0.5f, b.gameObject); var p2 = Go<Level061Pencil>("P2", 1, 0, 0.5f, b.gameObject);
		p1.controller = p2.controller = b; p1.requiredColor = 1; p2.requiredColor = 2; b.pencils = new[] { p1, p2 };
		Open();
		Tap(0, 3); Tap(-3, 3); Tap(-1, -4); Tap(1, -4); Tap(1, -4); Player.Wait(1);
		Assert.True(Done);
	}

	[Fact]
	public void Level062_CutTheSpectaclesAndMatchTheFigures()
	{
		var c = Level(62);
		var sp = Go<Level062Spectacles>("Spectacles", 0, 3, 1);
		var sc = Go<Entity>("Scissors", 3, -4, 0.5f); var cut = sc.gameObject.AddComponent<Level062Scissors>();
		var bn = Go<Level062Banner>("Banner", 0, 5);
		Level062SpectaclesPart Glass(string n, float fx)
		{
			// Each glass starts inactive with one figure named A at x = fx, and the banner holds
			// one figure also named A at (0, 5).
			var g = Off(Go<Level062SpectaclesPart>(n, 0, 1, 0.4f)); g.gameObject.AddComponent<FreeDragBehaviours>(); g.gameObject.SetActive(false);
			g.figures = new[] { Sr("A", fx, -1) }; g.banner = bn; return g;
		}
		var r = Glass("Red", -2); var b = Glass("Blue", 2); r.otherGlass = b; b.otherGlass = r;
		sp.scissors = sc; sp.cutPos = Go("CutPos", -3, -4).transform; sp.red = r.gameObject; sp.blue = b.gameObject;
		cut.red = r.GetComponent<Collider2D>(); cut.blue = b.GetComponent<Collider2D>();
		bn.bannerFigures = new List<SpriteRenderer> { Sr("A", 0, 5) }; bn.redPart = r; bn.bluePart = b; bn.controller = c; bn.openedDoors = Sr("Doors");
		Open();
		// The scissors go to the cut position at (-3, -4), then red is dragged from (-1, 1) to
		// (-2, -1) and blue from (1, 1) to (2, -1).
		Tap(0, 3); Drag(3, -4, -3, -4); Drag(-1, 1, -2, -1); Drag(1, 1, 2, -1, 2);
		Assert.True(Done);
	}

	[Fact]
	public void Level063_MagnetMopPullsTheWrenchThatUnscrewsTheTruck()
	{
		var c = Level(63);
		var cv = Go<Level063Cover>("Cover", -3, 5, 1); var gr = Off(Go<Level063Grill>("Grill", -3, 3, 1));
		var tw = Go<Level063Towel>("Towel", 3, 5, 1); var mg = Off(Go<Entity>("Magnet", 3, 3, 0.5f));
		var mop = Go<Level063Mop>("Mop", 0, 3, 0.5f); En(mop).enabled = false;
		var mm = Go<Level063MagnetMop>("MagnetMop", 2, -3, 0.5f); var mme = En(mm); mm.gameObject.SetActive(false);
		var wr = Off(Go<Level063Wrench>("Wrench", -3, -1, 0.5f)); var wre = En(wr);
		// The truck drags only along X to endValue 0, matching the drag from (3, -6) to (0, -6).
		var tr = Go<Level063Truck>("Truck", 3, -6, 1); var d = tr.gameObject.AddComponent<DragBehaviours>(); d.axis = DragAxis.X; d.endValue = 0;
		var k = Go<Level063Key>("Key", 4, 1, 0.5f); var ke = En(k); k.gameObject.SetActive(false);
		cv.objects = new SpriteRenderer[0]; cv.grill = gr.GetComponent<Collider2D>(); gr.magnetMop = mme; gr.wrench = wr.transform;
		tw.magnet = mg.GetComponent<Collider2D>(); mop.magnetMop = mm.gameObject; mop.magnet = mg; mm.shadow = Sr("Shadow"); mm.wrench = wre;
		tr.nuts = new[] { Go("N1", -4, -4).transform, Go("N2", -2, -4).transform, Go("N3", 2, -4).transform, Go("N4", 4, -4).transform }; tr.wrench = wre;
		wr.cover = Go("TruckCover"); wr.key = k.gameObject; k.openedDoors = Sr("Doors"); k.controller = c; ke.objects.Add(Go("Door", -4, 1).transform);
		Open();
		Tap(-3, 5); Tap(-3, 3); Tap(3, 5); Tap(0, 3); Drag(3, 3, 0, 0.45f); Drag(2, -3, -3, -1);
		Drag(3, -6, 0, -6);
		// Five wrench drags for four nuts, with x = -4 used twice; the check after Done expects N4
		// at x = 4 not to be found.
		foreach (var x in new[] { -4, -4, -2, 2, 4 }) Drag(0, -1.5f, x, -4, 1.5f);
		Drag(4, 1, -4, 1);
		Assert.True(Done); Assert.Null(GameObject.Find("N4"));
	}

	[Fact]
	public void Level064_LightEveryLampInOneStroke()
	{
		var c = Level(64);
		var cc = Go<Level064CellsController>("Cells"); var f = Go("Field"); f.SetActive(false);
		var cells = new Level064Cell[25];
		for (int i = 0; i < 25; i++)
		{
			// Cell i sits at (i % 5 - 2, 2 - i / 5) in a 5 by 5 grid; cell 9 is at (2, 1).
			var e = cells[i] = Go<Level064Cell>("Cell" + i, i % 5 - 2, 2 - i / 5, 0.8f, f); e.controller = cc;
			e.arrow = Sr("Arrow"); e.arrow.gameObject.SetActive(false); e.lampLight = Sr("Light"); e.lampLight.gameObject.SetActive(false);
		}
		var bt = Go<Level064Button>("Button", 0, -4, 1); bt.controller = cc;
		// cells is private, so it is written through Set.
		cc.controller = c; cc.door = Go<DoorBehaviour>("Door"); cc.field = f; cc.shadow = Go("Shadow"); cc.shadow.SetActive(false); Set(cc, "cells", cells);
		Open();
		Tap(0, -4);
		// Grid pairs (x, y) become taps at (x - 2, 2 - y), the inverse of the cell layout: (4, 1)
		// taps (2, 1), cell 9.
		foreach (var (x, y) in new[] { (0, 0), (1, 0), (4, 1), (3, 4), (0, 3), (1, 1), (3, 2), (2, 3), (1, 2), (2, 2) }) Tap(x - 2, 2 - y, 0.1f);
		Player.Wait(1.2f);
		Assert.True(Done);
	}

	[Fact]
	public void Level065_ListenToTheSafeDial()
	{
		var c = Level(65);
		var pic = Go<Level065Picture>("Picture", -3, 5, 1);
		var key = Off(Go<Level065Key>("Key", -3, 4, 0.5f)); var ke = En(key); ke.objects.Add(Go("Keyhole", 3, -1).transform);
		var box = Off(Go<Level065Box>("Box", -3, -3, 1));
		var st = Go<Level065Stethoscope>("Stethoscope", 3, -5, 0.5f); var ste = En(st); st.gameObject.SetActive(false);
		var lk = Go<Level065Lock>("Lock", -3, 1, 1); var cu = Go("CloseUp", 3, 2, 3, lk.gameObject); cu.SetActive(false);
		var kn = Go<Level065Knob>("Knob", 0, 0, 1.6f, cu); kn.gameObject.AddComponent<RotateBehaviour>();
		pic.key = key.GetComponent<Collider2D>(); key.close = Sr("Close"); key.open = Sr("Open"); key.box = box.GetComponent<Collider2D>();
		box.stethoscope = st.gameObject; box.open = Go("BoxOpen"); box.open.SetActive(false);
		ste.objects.Add(lk.transform); st.knob = kn; st.lockStethoscope = Go("LockStethoscope"); st.lockStethoscope.SetActive(false);
		lk.open = cu.GetComponent<Collider2D>(); lk.close = lk.GetComponent<Collider2D>();
		kn.requiredAngles = new[] { 90f, 45f }; kn.lockCollider = lk.open; kn.openedDoors = Sr("Doors"); kn.lockStethoscope = Sr("LockSt"); kn.controller = c;
		Open();
		// The picture is tapped three times before the key drag.
		Tap(-3, 5); Tap(-3, 5); Tap(-3, 5); Drag(1.975f, 0.5f, 3, -1);
		Tap(-3, -3); Tap(0, -1.5f); Tap(-3, 1); Drag(3, -5, -3, 1);
		// Two drags inside the close-up turn the knob, whose requiredAngles are 90 and then 45.
		Drag(0.7f, 3, 0, 3.7f); Drag(0, 3.7f, 0.7f, 3.7f, 3.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level066_BalanceThePigletWithAcorns()
	{
		var c = Level(66);
		// pigletWeight is 9 and the pumpkin below carries weight 11.
		var sc = Go<Level066Scales>("Scales", 0, -6); sc.pigletWeight = 9;
		var pan = Go("PigletPan", -3, 0).transform;
		Level066Acorn Acorn(float x) { var a = Go<Level066Acorn>("Acorn", x, 4, 0.5f); var e = En(a); e.enabled = false; e.objects.Add(pan); a.scales = sc; return a; }
		Acorn(-2); Acorn(-1);
		var o = Go<Level066Object>("Pumpkin", 3, -4, 0.5f); o.weight = 11; o.scales = sc; En(o, Go("Pan", 3, 0).transform);
		sc.arrow = Go("Arrow").transform; sc.openedDoors = Sr("Doors"); sc.pumpkin = Sr("PumpkinSr"); sc.controller = c; sc.objects = new[] { o.GetComponent<Collider2D>() };
		Open();
		Tap(-2, 4); Tap(-1, 4); Drag(-2, -2.2f, -3, 0); Drag(-1, -2.2f, -3, 0); Drag(3, -4, 3, 0, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level067_ReadTheCluesAndTypeTheCode()
	{
		var c = Level(67);
		var bk = Go<Level067Book>("Book", -3, 4, 1); bk.close = Sr("BookClose"); bk.open = Sr("BookOpen");
		var tp = Go<Level067Tape>("Tape", 0, 4, 1); tp.gameObject.AddComponent<ScrubBehaviour>().scrubSpeed = 10;
		var cl = Go<Level067CodeLock>("CodeLock", 0, -4, 1); cl.password = "2580"; cl.controller = c; cl.openedDoor = Sr("Door"); cl.openedLock = Sr("Lock");
		var tk = Go<Level067Ticket>("Ticket", 3, 4, 1); var cu = Go("TicketOpen", -3, -3, 2, tk.gameObject); cu.SetActive(false);
		// The code lock's colliders hold the ticket's closed collider.
		tk.open = cu.GetComponent<Collider2D>(); tk.close = tk.GetComponent<Collider2D>(); tk.cod = cl.GetComponent<Collider2D>(); cl.colliders = new[] { tk.close };
		Open();
		// The tape is scrubbed with a short drag and the ticket opened before the lock at (0, -4)
		// is tapped.
		Tap(-3, 4); Drag(-0.4f, 4, 0.4f, 4); Tap(3, 4); Tap(0, 1); Tap(0, -4);
		Type("2580");
		Assert.True(Done);
	}

	[Fact]
	public void Level068_SlideTheKeyBlockDown()
	{
		var c = Level(68);
		var cc = Go<Level068CellsController>("Cells"); var w = Go("Window"); cc.windowBack = Go("WindowBack", 0, 0, 0, w).transform;
		var cells = new Level068Cell[20];
		// Cell i sits at x = i % 2 - 0.5 and y = 4.5 - i / 2, with xPos i % 2; cell 5 is at (0.5,
		// 2.5), xPos 1.
		for (int i = 0; i < 20; i++) { cells[i] = Go<Level068Cell>("Cell" + i, i % 2 - 0.5f, 4.5f - i / 2, 0, w); Set(cells[i], "xPos", i % 2); Set(cells[i], "controller", cc); }
		Level068Block Block(int y, bool key)
		{
			var b = Go<Level068Block>("Block", -0.5f, 4.5f - y, 0.8f, w); b.yPos = y; b.points = new[] { Go("Point", 0, 0, 0, b.gameObject).transform };
			// Block y maps to world y 4.5 - y, so the key block at y = 7 sits at -2.5 and the
			// other block at y = 9 at -4.5.
			Set(b, "blockWithKey", key); Set(b, "controller", cc); Set(b, "blockSize", key ? 1 : 0); return b;
		}
		cc.blocks = new[] { Block(7, true), Block(9, false) };
		cc.key = Go("Key", 3, 0, 0.5f); cc.key.AddComponent<Entity>().objects.Add(Go("LockerT", 3, 4).transform); cc.key.SetActive(false);
		cc.shadow = Sr("Shadow"); cc.locker = Sr("Locker", 3, 4); cc.controller = c; Set(cc, "cells", cells);
		Open();
		// The lower block first gets a short vertical drag, then moves sideways to x = 0.5, which
		// lets the key block be dragged from -2.5 down to -4.5 before the key goes to the locker.
		Drag(-0.5f, -4.5f, -0.5f, -4.3f); Drag(-0.5f, -4.5f, 0.5f, -4.5f); Drag(-0.5f, -2.5f, -0.5f, -4.5f, 1.2f); Drag(3, 0, 3, 4);
		// The precision of 2 compares both values rounded to two decimal places.
		Assert.True(Done); Assert.Equal(3, GameObject.Find("Locker").transform.localPosition.y, 2);
	}

	[Fact]
	public void Level069_SteerTheSnakeToEightSuns()
	{
		var c = Level(69);
		var cd = Go<Level069CloseDoor>("CloseDoor", 3, 5, 1);
		var g = Go<Level069SnakeGame>("Board", -2, -2, 10); g.gameObject.SetActive(false); g.snakeSpeed = 0.1f;
		Level069SnakeElement El(int x) { var e = Go<Level069SnakeElement>("El", 0, 0, 0, g.gameObject); e.posX = x; e.direction = e.nextDirection = Direction.RIGHT; return e; }
		g.elements = new List<Level069SnakeElement> { El(3), El(2), El(1), El(0) };
		for (int i = 0; i < 3; i++) g.elements[i].nextElement = g.elements[i + 1];
		g.elements[0].isHead = true;
		// Eight spare snake elements are created, all with posX -2.
		g.additionalElements = new Level069SnakeElement[8]; for (int i = 0; i < 8; i++) g.additionalElements[i] = El(-2);
		var sun = g.sun = Go<Level069Sun>("Sun", 0, 0, 0, g.gameObject); sun.posX = 5; sun.posY = 3; sun.controller = g;
		cd.board = g.gameObject; g.door = Go("Door", 3, 5); g.key = Go("Key", 3, -6, 0.5f); g.key.SetActive(false);
		var k = g.key.AddComponent<Level069Key>(); k.openedDoors = Sr("Doors"); k.controller = c; g.key.AddComponent<Entity>().objects.Add(Go("Lock", 3, 5).transform);
		Open();
		Tap(3, 5, 0);
		var h = Object.FindObjectOfType<Level069SnakeGame>().elements[0]; var board = h.transform.parent.gameObject;
		// A cycle through all 36 cells: right along a row, then one up where the row ends.
		for (int i = 0, x = -1, y = -1; i < 5000 && board.activeSelf; i++)
		{
			Player.Frame();
			// Frames where the head has not reached a new cell are skipped, so each cell gets at
			// most one tap.
			if (h.posX == x && h.posY == y) continue;
			x = h.posX; y = h.posY; var p = h.transform.position;
			// While moving up, a tap to the head's right is sent; while moving right, a tap above
			// it is sent where x equals 5 - y, so the turn column shifts one left per row: (5, 0),
			// (4, 1), (3, 2) and so on. The loop stops when the board goes inactive or after 5000
			// frames.
			if (h.direction == Direction.UP) Player.Tap(new Vector2(p.x + 0.5f, p.y));
			else if (x == 5 - y) Player.Tap(new Vector2(p.x, p.y + 0.5f));
		}
		Drag(3, -6, 3, 5);
		Assert.True(Done);
	}

	[Fact]
	public void Level070_MeltTheIciclesAndTurnTheIceArm()
	{
		var c = Level(70);
		var bu = Go<Level070Bucket>("Bucket", -3, -0.5f, 0.6f); bu.gameObject.AddComponent<FreeDragBehaviours>(); var be = En(bu); be.enabled = false;
		be.objects.Add(Go("Drain", 0, -3).transform); bu.burnerPosition = new Vector3(3, -0.5f, 0);
		bu.waterLevel = Go("WaterLevel").transform; bu.waterFlow = Go("WaterFlow").transform; bu.waterFlow.gameObject.SetActive(false); bu.hot = Sr("Hot"); bu.Puddle = Sr("Puddle");
		var sd = Go<Level070Snowdrift>("Snowdrift", 3, 3, 1); sd.layers = new[] { Sr("L1"), Sr("L2"), Sr("L3") }; sd.bucket = bu;
		// Six icicles sit at x = -3 to 2 along y = 4.
		for (int i = 0; i < 6; i++) Go<Level070Icicle>("Icicle", i - 3, 4, 0.4f).bucket = bu;
		var lk = Go<Level070Lock>("Lock", -3, -4, 1); var cu = Go("CloseUp", 3, -1, 3, lk.gameObject); cu.SetActive(false);
		lk.open = cu.GetComponent<Collider2D>(); lk.close = lk.GetComponent<Collider2D>();
		var arm = Go<Level070IceArm>("BigArm", 0, 0, 1.6f, cu); arm.gameObject.AddComponent<RotateBehaviour>().requiredAngle = 90; arm.gameObject.SetActive(false);
		arm.doorLock = lk.gameObject; arm.openedDoors = Sr("Doors"); arm.controller = c;
		bu.bigArm = arm.transform; bu.smallArm = Go("SmallArm").transform; bu.smallArm.gameObject.SetActive(false);
		Open();
		Tap(3, 3); Tap(3, 3); Tap(3, 3);
		// From the second pass on, the bucket is dragged one unit right, from x = i - 4 to i - 3,
		// so it sits below icicle i when that icicle is tapped.
		for (int i = 0; i < 6; i++) { if (i > 0) Drag(i - 4, -0.5f, i - 3, -0.5f); Tap(i - 3, 4); }
		// The bucket goes to x = 3, matching burnerPosition, and stays held for 3.2 before being
		// dragged to the drain at (0, -3).
		Drag(2, -0.5f, 3, -0.5f, 3.2f); Drag(3, -0.5f, 0, -3, 2.5f);
		// The arm drag inside the lock close-up turns it, against requiredAngle 90.
		Tap(-3, -4); Drag(0.7f, -5, -0.7f, -4.3f, 2);
		Assert.True(Done);
	}
}
