/*
 * Each test builds one level's objects under the root that Level creates and sets their fields by
 * hand. It then calls Open, which registers the root as a prefab and starts it from the level
 * select, and plays it with taps, drags and typed keys before checking Done. Go places each object
 * at local coordinates with a box collider of side s, switched off when s is 0, and Off turns a
 * collider off, so some objects start without an active collider. Tap and Drag wait one second
 * unless a last argument sets a longer wait.
 */
using UnityEngine;
using Xunit;
using static Play;

public class Levels091To100
{
	[Fact]
	public void Level091_PaintPaperFootprintCode()
	{
		var c = Level(91);
		// The paint at (-1, 3) starts with its collider off, and the input script drags it only
		// after tapping the shelf and the paper.
		var paint = Off(Go<Entity>("Paint", -1, 3, 1)); var pt = paint.gameObject.AddComponent<Level091Paint>();
		// The shelf gets the paint's collider and an end point two units straight below it, at
		// (-3, 1).
		var sh = Go<Level091Shelf>("Shelf", -3, 3, 1); sh.finishPos = Go("ShelfEnd", -3, 1).transform; sh.location = Go("Loc").transform; sh.paint = paint.GetComponent<Collider2D>();
		// The floor paper sits at (0, -3), the same point the paint is dragged to in the input
		// script.
		var pa = Go<Level091Paper>("Paper", 3, 3, 1); pa.paint = paint; pa.finishPos = Go("PaperEnd", 3, 0).transform; pa.floorPaper = Sr("Floor", 0, -3);
		// The foot starts with its collider off and its DragBehaviours disabled, and it is dragged
		// last, after the curtain tap.
		var foot = Off(Go<Entity>("Foot", 3, -1, 1)); foot.gameObject.AddComponent<DragBehaviours>().enabled = false;
		// FootEnd at (2, -4) has the same position as the spot set below, and the foot drag ends
		// at that point.
		var f = foot.gameObject.AddComponent<Level091Foot>(); f.finishPos = Go("FootEnd", 2, -4).transform; f.code = Sr("Code");
		pt.foot = foot; pt.spot = Sr("Spot", 2, -4);
		Go<Level091Curtain>("Curtain", -3, -1, 1).foot = foot.GetComponent<Collider2D>();
		// This password and the string typed at the end of the test must stay equal.
		var lk = Go<Level091CodeLock>("Lock", 0, 4, 1); lk.password = "6138"; lk.controller = c; lk.openedDoor = Sr("Door"); lk.openedLock = Sr("OpenLock");
		Open();
		// Order of play: shelf (-3, 3), paper (3, 3), paint to the floor, curtain (-3, -1), then
		// the foot to the spot.
		Tap(-3, 3); Tap(3, 3); Drag(-1, 3, 0, -3); Tap(-3, -1); Drag(3, -1, 2, -4);
		Tap(0, 4); Type("6138");
		Assert.True(Done);
	}

	[Fact]
	public void Level092_SlideSwitchesToTheirValues()
	{
		var c = Level(92);
		var bd = Go<Level092Board>("Board", 0, 1, 4); bd.openedDoors = Sr("Doors"); bd.controller = c; bd.switches = new Level092Switch[2];
		var b = Go<Level092Button>("Button", 0, -4, 1); b.board = bd.gameObject; b.cover = Sr("Cover"); bd.button = b;
		for (int i = 0; i < 2; i++)
		{
			// Switches are children of the board at local x = i*2 - 1, so -1 and 1. Under the
			// board at (0, 1) that puts them at world (-1, 1) and (1, 1), just below where the
			// drags start.
			var s = bd.switches[i] = Go<Level092Switch>("S" + i, i * 2 - 1, 0, 0.5f, bd.gameObject); s.gameObject.AddComponent<SlideBehaviours>();
			// maxValues is 2 for switch 0 and 1 for switch 1, the same as the number of upward
			// drags each switch gets below.
			s.maxValues = new[] { 2 - i }; s.stripes = new[] { Sr("Stripe" + i) }; s.controller = bd;
		}
		// The board is inactive in the built prefab, and the first tap goes to the button at (0,
		// -4) whose board field points to it.
		bd.gameObject.SetActive(false);
		Open();
		Tap(0, -4); Drag(-1, 1.2f, -1, 2.2f); Drag(-1, 1.2f, -1, 2.2f); Drag(1, 1.2f, 1, 2.2f, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level093_ShiftTheLettersInARow()
	{
		var c = Level(93);
		var bd = Go<Level093Controller>("Board", 0, 1, 4); bd.controller = c; bd.openedDoors = Sr("Doors"); bd.boardCollider = bd.GetComponent<Collider2D>();
		var b = Go<Level093Button>("Button", 0, -4, 1); b.board = bd.gameObject; bd.button = b;
		string[] l = { "A", "B" };
		bd.points = new Level093Point[2]; bd.childs = new Level093Child[2];
		for (int i = 0; i < 2; i++)
		{
			// The points sit at local x -0.5 and 0.5 and expect A and B.
			var p = bd.points[i] = Go<Level093Point>("P" + i, i - 0.5f, 1, 0, bd.gameObject); p.correctLetter = l[i];
			// Each point's child gets the other point's letter: point 0 holds B and point 1 holds
			// A, so the row starts swapped.
			bd.childs[i] = Go<Level093Child>("C" + i, 0, 0, 0, p.gameObject); bd.childs[i].letter = l[1 - i];
		}
		// Among the board's children only the row has a size above 0, so only it has an active
		// collider. It is centred on the board at world (0, 1), where the single tap lands.
		var ln = Go<Level093Line>("Row", 0, 0, 1, bd.gameObject); ln.points = bd.points; ln.controller = bd; ln.isHorizontal = true; bd.lines = new[] { ln };
		bd.gameObject.SetActive(false);
		Open();
		Tap(0, -4); Tap(0, 1, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level094_MoveBarrelSwitchOnTraceTheWire()
	{
		var c = Level(94);
		// The barrel moves on X only, with endValue -1, and the first drag takes it from x = -3 to
		// -1.
		var ba = Go<DragBehaviours>("Barrel", -3, -3, 1); ba.axis = DragAxis.X; ba.endValue = -1; var br = ba.gameObject.AddComponent<Level094Barrel>();
		var sw = Off(Go<Level094Switch>("Switch", 3, -3, 1)); sw.arm = sw.transform; sw.startLight = Sr("StartLight"); br.switchbtn = sw;
		var bd = Go<Level094Board>("Board", 0, 2, 4); bd.controller = c; bd.doors = Sr("Doors"); bd.redLight = Sr("Red"); bd.finishLight = Sr("Finish"); bd.barrel = br; bd.swithBtn = sw;
		var b = Go<Level094Button>("Button", 0, -5, 1); b.board = bd.gameObject; b.cover = Sr("Cover"); b.barrel = br; b.swithBtn = sw; bd.button = b;
		// Each of the two cells needs one line, and cell0 below shares this cell's TextMesh.
		var cell = Go<Level094Cell>("Cell", 0, 3, 0, bd.gameObject); cell.needLines = 1; cell.text = Go<TextMesh>("Text"); cell.electroLight = Sr("Light"); cell.controller = bd;
		bd.lines = new[] { Go<Level094Line>("L0", -0.5f, 0, 0, bd.gameObject), Go<Level094Line>("L1", 0.5f, 0, 0, bd.gameObject) }; bd.lines[1].cell = cell;
		var c0 = Go<Level094Cell>("Cell0", 0, 1, 0, bd.gameObject); c0.needLines = 1; c0.text = cell.text; c0.electroLight = Sr("Light0"); c0.controller = bd; bd.lines[0].cell = c0;
		bd.cells = new[] { cell, c0 }; bd.points = new Level094Point[3]; sw.colliders = new Collider2D[3];
		for (int i = 0; i < 3; i++)
		{
			// The points sit at local x -1, 0 and 1 under the board at (0, 2), so at world (-1,
			// 2), (0, 2) and (1, 2), the pointer positions used below. Each starts with its
			// collider off, and the switch keeps all three colliders.
			var p = bd.points[i] = Off(Go<Level094Point>("P" + i, i - 1, 0, 0.3f, bd.gameObject)); sw.colliders[i] = p.GetComponent<Collider2D>();
			p.controller = bd; p.isStartPoint = i == 0; p.isFinishPoint = i == 2; p.activeLines = new();
			// P0 touches L0, P1 touches L0 and L1, and P2 touches L1, so the only route from start
			// to finish is P0, L0, P1, L1, P2.
			p.connectedLines = new(); if (i < 2) p.connectedLines.Add(bd.lines[i]); if (i > 0) p.connectedLines.Add(bd.lines[i - 1]);
		}
		bd.gameObject.SetActive(false);
		Open();
		Drag(-3, -3, -1, -3); Tap(3, -3); Tap(0, -5);
		// The first trace goes from P0 to P1 and is released short of the finish. The asserts then
		// expect L0 and its cell's light to be at zero alpha.
		Player.PointerDown(new Vector2(-1, 2)); Player.PointerMove(new Vector2(0, 2)); Player.PointerUp(new Vector2(0, 2)); Player.Wait(0.2f);
		Assert.Equal(0, GameObject.Find("L0").GetComponent<SpriteRenderer>().color.a); Assert.Equal(0, GameObject.Find("Light0").GetComponent<SpriteRenderer>().color.a);
		// The second trace keeps the pointer down across P0, P1 and P2 with no release, then waits
		// 2.5 seconds before the check.
		Player.PointerDown(new Vector2(-1, 2)); Player.PointerMove(new Vector2(0, 2)); Player.Wait(0.2f);
		Player.PointerMove(new Vector2(1, 2)); Player.Wait(2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level095_UvHintPlatesThenKey()
	{
		var c = Level(95);
		var lb = Go<Level095LightButton>("Light", -3, 4, 1); lb.greenButton = Sr("Green"); lb.ultravioletLight = Sr("Uv"); lb.hint = Sr("Hint");
		var bd = Go<Level095Board>("Board", 0, 1, 4);
		// The key's target is a Door at (0, 4), where the final drag drops it. The key starts
		// inactive, and the button holds it.
		var k = Go<Entity>("Key", 3, -3, 1); k.objects.Add(Go("Door", 0, 4).transform); var kk = k.gameObject.AddComponent<Level095Key>(); kk.doors = Sr("Doors"); kk.controller = c;
		var b = Go<Level095Button>("Button", 0, -4, 1); b.board = bd.gameObject; b.key = k.gameObject; b.cover = Sr("Cover"); bd.button = b;
		bd.plates = new Level095Plate[2];
		// The plates sit at x -1 and 1 with correctValue 1 and 2, and the input taps the left
		// plate once and the right plate twice.
		for (int i = 0; i < 2; i++) { var p = bd.plates[i] = Go<Level095Plate>("P" + i, i * 2 - 1, 0, 1, bd.gameObject); p.correctValue = i + 1; p.text = Go<TextMesh>("T" + i); p.controller = bd; }
		bd.gameObject.SetActive(false); k.gameObject.SetActive(false);
		Open();
		Tap(-3, 4); Tap(0, -4); Tap(-1, 1); Tap(1, 1); Tap(1, 1, 2);
		Drag(3, -3, 0, 4);
		Assert.True(Done);
	}

	[Fact]
	public void Level096_HatScissorsScrubSmokeBagKey()
	{
		var c = Level(96);
		// The scissors start with their collider off, and their target is the Bag object at (2,
		// 0), the same point as ScEnd.
		var sc = Off(Go<Entity>("Scissors", -3, -3, 1)); sc.objects.Add(Go("Bag", 2, 0).transform);
		var h = Go<DragBehaviours>("Hat", -3, 3, 1); h.axis = DragAxis.X; h.endValue = -1; h.gameObject.AddComponent<Level096Hat>().scissors = sc.GetComponent<Collider2D>();
		var bag = Off(Go<Level096Bag>("BagTap", 2, -2, 1));
		// The smoke at (2, 2) starts with its collider off, and the scrub drag later crosses it
		// from x 1.6 to 2.4.
		var sm = Off(Go<ScrubBehaviour>("Smoke", 2, 2, 1)); sm.scrubSpeed = 10; sm.gameObject.AddComponent<Level096Smoke>().bag = bag.GetComponent<Collider2D>();
		// ScEnd gets a 30 degree z rotation. After the scissors drag and its 0.4 second wait, the
		// assert expects the scissors to show exactly that rotation.
		var s = sc.gameObject.AddComponent<Level096Scissors>(); s.scissorsFinishPos = Go("ScEnd", 2, 0).transform; s.scissorsFinishPos.eulerAngles = new Vector3(0, 0, 30); s.scissorsBlade = Go("Blade").transform;
		s.smokeCollider = sm.GetComponent<Collider2D>(); s.Flour = Sr("Flour"); s.SmokeSprite = sm.GetComponent<SpriteRenderer>(); s.openBag = Sr("Open"); s.smoke = Go<ParticleSystem>("Fx");
		var k = Go<Entity>("Key", 3, -4, 1); k.objects.Add(Go("Door", 0, 4).transform); var kk = k.gameObject.AddComponent<Level096Key>(); kk.doors = Sr("Doors"); kk.controller = c;
		// The key at (3, -4) starts inactive and the bag holds its transform. The last drag moves
		// it to the Door at (0, 4).
		bag.key = k.transform; k.gameObject.SetActive(false);
		Open();
		Drag(-3, 3, -1, 3); Drag(-3, -3, 2, 0, 0.4f);
		Assert.Equal(new Vector3(0, 0, 30), GameObject.Find("Scissors").transform.eulerAngles); Player.Wait(1.6f); Drag(1.6f, 2, 2.4f, 2); Tap(2, -2); Drag(3, -4, 0, 4);
		Assert.True(Done);
	}

	[Fact]
	public void Level097_PhoneLighterTicketCode()
	{
		// Played in full, then again by a player who types the known code before the board was shown.
		for (int run = 0; run < 2; run++)
		{
		// Level resets the player and rebuilds the main scene, so the second run starts from a
		// fresh scene and a fresh prefab.
		var c = Level(97);
		// The ticket shares the phone's starting point (2, -3) but has its collider off.
		var li = Go<Entity>("Lighter", -3, -3, 1); var t = Off(Go<BoxCollider2D>("Ticket", 2, -3, 1));
		var ph = Go<DragBehaviours>("Phone", 2, -3, 1); ph.axis = DragAxis.X; ph.endValue = 0; var p = ph.gameObject.AddComponent<Level097Phone>(); p.lighter = li; p.ticket = t;
		// The cover is a child of the board at world (0, 2) with its collider off, and the full
		// run drags it one unit to the left.
		var bd = Go<Level097Board>("Board", 0, 2, 3); var cv = Off(Go<SlideBehaviours>("Cover", 0, 0, 1, bd.gameObject)); cv.gameObject.AddComponent<Level097TicketCover>();
		var b = Go<Level097Button>("Button", 3, 4, 1); b.board = bd.gameObject; b.lighter = li.GetComponent<Collider2D>(); bd.button = b; bd.lighter = b.lighter;
		var lk = Go<Level097CodeLock>("Lock", -3, 4, 1); lk.password = "2580"; lk.controller = c; lk.doors = Sr("Doors"); lk.openedLock = Sr("OpenLock"); lk.btn = b; lk.brd = bd;
		// Both the button and the board hold the lock's collider.
		b.keyboard = bd.keyboard = lk.GetComponent<Collider2D>();
		var l = li.gameObject.AddComponent<Level097Lighter>(); l.board = bd.gameObject; l.bigLighter = Go("Big"); l.buttonCollider = b.GetComponent<Collider2D>();
		l.boardCollider = bd.GetComponent<Collider2D>(); l.coverCollider = cv.GetComponent<Collider2D>(); l.keyboardCollider = bd.keyboard; l.cover = Sr("OldCover"); l.newCover = Sr("NewCover");
		bd.gameObject.SetActive(false);
		Open();
		// Only the first run plays the phone, lighter, cover and board steps. The second run types
		// the code at once.
		if (run == 0) { Drag(2, -3, 0, -3); Drag(-3, -3, 2, -3, 3.5f); Drag(0, 2, -1, 2); Tap(1, 3); }
		Tap(-3, 4); Type("2580");
		Assert.True(Done);
		}
	}

	[Fact]
	public void Level098_SwapTwoElementsOfARing()
	{
		var c = Level(98);
		var bd = Go<Level098Controller>("Board", 0, 1, 4); bd.doors = Sr("Doors"); bd.controller = c; bd.elements = new Level098Element[2];
		var b = Go<Level098Button>("Button", 0, -4, 1); b.board = bd.gameObject; bd.button = b;
		for (int i = 0; i < 2; i++)
		{
			var e = bd.elements[i] = Go<Level098Element>("E" + i, i * 2 - 1, 0, 1, bd.gameObject);
			// The states are 1 and 2 and the winning states are 2 and 1, so the two elements start
			// swapped and each is tapped once.
			e.state = i + 1; e.winningState = 2 - i; e.elementCollider = e.GetComponent<Collider2D>(); e.controller = bd;
		}
		bd.gameObject.SetActive(false);
		Open();
		Tap(0, -4); Tap(-1, 1); Tap(1, 1, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level099_PlaceAndRotateTheTile()
	{
		var c = Level(99);
		var bd = Go<Level099Board>("Board", 0, 1, 4); bd.doors = Sr("Doors"); bd.controller = c;
		var b = Go<Level099Button>("Button", 0, -4, 1); b.board = bd.gameObject; bd.button = b;
		// Under the board at (0, 1), the rotate button is at world (1.5, 0.5), which the last tap
		// hits.
		var r = Go<Level099ButtonRotate>("Rotate", 1.5f, -0.5f, 0.5f, bd.gameObject); bd.rButton = r;
		// The tile starts at world (-1.5, 0.5), and its slot at world (0, 2.5) is where the drag
		// drops it.
		var e = Go<Entity>("Tile", -1.5f, -0.5f, 0.5f, bd.gameObject); var slot = Go("Slot", 0, 1.5f, 0, bd.gameObject).transform; e.objects.Add(slot);
		// winningState is 1, and the input taps the rotate button once.
		var t = e.gameObject.AddComponent<Level099Element>(); t.winningState = 1; t.winningPos = slot; t.rButton = r; t.controller = bd; bd.elements = new[] { t };
		bd.gameObject.SetActive(false);
		Open();
		Tap(0, -4); Drag(-1.5f, 0.5f, 0, 2.5f); Tap(1.5f, 0.5f, 2.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level100_TapTheCodeOnTheKeypad()
	{
		var c = Level(100);
		var k = Go<Level100Controller>("Keypad", 0, 0); k.code = "3113"; k.doors = Sr("Doors"); k.controller = c; k.buttons = new Level100Button[3];
		// The buttons at x -1, 0 and 1 carry the values 1, 2 and 3.
		for (int i = 0; i < 3; i++) { var b = k.buttons[i] = Go<Level100Button>("B" + i, i - 1, 0, 0.8f, k.gameObject); b.value = (i + 1).ToString(); b.controller = k; }
		Open();
		// The taps spell 3113: x 1 gives 3, x -1 gives 1 twice, then x 1 gives 3. The 2 button at
		// x 0 is never tapped.
		Tap(1, 0); Tap(-1, 0); Tap(-1, 0); Tap(1, 0, 2.5f);
		Assert.True(Done);
	}
}
