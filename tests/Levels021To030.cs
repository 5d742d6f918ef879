/*
 * Plays levels 21 to 30 from start to finish. Each test gets the controller from Level(n),
 * assembles the scene and wires it through public fields, and calls Open. A fixed run of taps,
 * drags, typed codes, tilts and waits must then leave Done true. Some tests also check state along
 * the way, such as the wheel's score text or where the hammer and chisel come to rest.
 */
using UnityEngine;
using Xunit;
using static Play;

public class Levels021To030
{
	[Fact]
	public void Level021_HeatTheKnifeAndTypeTheCode()
	{
		var c = Level(21);
		var lighter = Off(Go<Entity>("Lighter", -3, -3, 1));
		var head = Go<DragBehaviours>("Head", -3, 2, 1); head.axis = DragAxis.X; head.endValue = -1;
		head.gameObject.AddComponent<Level021Head>().lighter = lighter.gameObject;
		var shelf = Go<Level021Shelf>("Shelf", 2, 1, 1.5f); shelf.gameObject.AddComponent<SlideBehaviours>();
		var knife = Off(Go<Level021Knife>("Knife", 0, -1.5f, 1, shelf.gameObject)); knife.lighter = lighter;
		shelf.knife = knife.gameObject; shelf.location = Go("Location").transform;
		var hot = Off(Go<Entity>("HotKnife", 3, -4, 1)); hot.objects.Add(Go("Target", 3, 3).transform);
		var hk = hot.gameObject.AddComponent<Level021HotKnife>(); hk.password = Sr("Password"); hk.red = Sr("Red");
		hot.gameObject.SetActive(false);
		var l = lighter.gameObject.AddComponent<Level021Lighter>();
		l.shadow = Sr("Shadow"); l.floorShadow = Sr("FloorShadow"); l.redKnife = Sr("RedKnife"); l.fire = Sr("Fire");
		l.knife = knife.gameObject; l.hotKnife = hot.gameObject;
		var lk = Go<Level021CodeLock>("Lock", 0, 4, 1); lk.password = "4721"; lk.controller = c; lk.openedDoor = Sr("Door"); lk.openedLock = Sr("OpenLock");
		Open();
		// The steps run in this order: the head to x -1, a downward swipe of the shelf, a tap on
		// the knife where it ends up, and the lighter held at that knife's y of -2.52. After that
		// comes the hot knife to the target at (3, 3), then the code typed on the lock.
		Drag(-3, 2, -1, 2);
		Drag(2, 1, 2, 0, 1.5f);
		Tap(1.56f, -2.52f);
		Drag(-3, -3, 0, -2.52f, 3.5f);
		Drag(3, -4, 3, 3);
		Tap(0, 4); Type("4721");
		Assert.True(Done);
	}

	[Fact]
	public void Level022_SpinTheWheelToAHundred()
	{
		var c = Level(22);
		var pw = Go("PrizeWheel", -1, 0);
		// The wheel is a child of PrizeWheel, starts turned to 100 degrees and carries a
		// Rigidbody2D.
		var w = Go<Level022Wheel>("Wheel", -2, 2, 0, pw); w.gameObject.AddComponent<Rigidbody2D>(); w.transform.eulerAngles = new Vector3(0, 0, 100);
		var a = Go<Level022Accelerator>("Accelerator", 3, -3, 3); a.direction = RotateDirrection.CW; a.wheel = w;
		var t = Go<Level022Ticket>("Ticket", 2, 3, 1); En(t, Go("Door", -2, -2).transform);
		t.openDoors = Sr("Open"); t.controller = c; t.gameObject.SetActive(false);
		var p = Off(Go<Level022PrizeTicket>("Prize", 0, -4, 1)); p.score = Go<TextMesh>("Score"); p.ticket = t.gameObject; p.wheel = w.gameObject; p.PrizeWheel = pw.transform; p.accelerator = a;
		w.prizeTicket = p; w.acceleratorCollider = a.GetComponent<Collider2D>();
		Open();
		for (int i = 0; i < 4; i++) // 20+5+50+30: the ticket shows each spin's total
		{
			// Around the accelerator at (3, -3), moving from (4, -3) to (3, -4) is a clockwise
			// quarter turn, which matches its CW direction.
			Drag(4, -3, 3, -4, 6);
			Assert.Equal(new[] { 20, 25, 75, 100 }[i] + "/100", GameObject.Find("Score").GetComponent<TextMesh>().text);
			Tap(-0.055f, -0.25f, 1.5f);
		}
		Drag(2, 3, -2, -2);
		Assert.True(Done);
	}

	[Fact]
	public void Level023_OpenTheBagAndTypeTheCode()
	{
		var c = Level(23);
		var bag = Go<Level023Bag>("Bag", 0, 0, 1); bag.closeBag = Sr("Close"); bag.openBag = Sr("Open"); bag.oranges = Sr("Oranges");
		var lk = Go<Level023CodeLock>("Lock", 0, 3, 1); lk.password = "352"; lk.controller = c; lk.openedDoor = Sr("Door");
		Open();
		Tap(0, 0);
		Tap(0, 3); Type("352");
		Assert.True(Done);
	}

	[Fact]
	public void Level024_TiltThenBurnEightCuts()
	{
		var c = Level(24);
		Go<TiltBehaviours>("Balloon", 0, 4).gameObject.AddComponent<Level024Ballon>();
		var e = Go<Entity>("Burner", -1.5f, -1.7f, 1);
		for (int i = 0; i < 8; i++) e.objects.Add(Go("Cut" + i, i - 3.5f, 2).transform);
		// There are eight cuts along y 2 at x -3.5 to 3.5, one unit apart (i - 3.5). Each is
		// reached by its own drag from the burner's start, after a single frame of right tilt.
		var b = e.gameObject.AddComponent<Level024Burner>(); b.openedDoor = Sr("Door"); b.shadow = Sr("Shadow"); b.controller = c;
		Open();
		Player.acceleration = new Vector3(1, 0, -1); Player.Frame();
		for (int i = 0; i < 8; i++) Drag(-1.5f, -1.7f, i - 3.5f, 2, 1.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level025_OpenCupboardCloseValveMopPuddles()
	{
		var c = Level(25);
		var box = Go<Level025Box>("Box", -3, 3, 1); box.shadow = Sr("BoxShadow"); En(box, Go("Spot", -1, 3).transform);
		var key = Off(Go<Level025Key>("Key", -3, 1, 1)); En(key, Go("Cupboard", 0, 1).transform);
		box.key = key.gameObject; key.openedDoor = Sr("Open"); key.closedDoor = Sr("Closed");
		var bucket = Off(Go<Level025Bucket>("Bucket", 2, 3, 1)); bucket.water = Go("BucketWater").transform; key.bucket = bucket.gameObject;
		var mop = Go<Level025Mop>("Mop", -0.6f, -1.45f, 1); En(mop);
		mop.isActive = false; mop.scrubSpeed = 25; mop.bucket = bucket; mop.controller = c; mop.openedDoor = Sr("Door");
		// waters lists the two puddles at (1, -3.5) and (-2, -4), which are the end points of the
		// last two drags. Both drags start from the mop's own spot at (-0.6, -1.45).
		mop.mopPlace = Go("MopHead", 0, 0, 0, mop.gameObject).transform; mop.waters = new[] { Sr("Water0", 1, -3.5f), Sr("Water1", -2, -4) };
		bucket.mop = mop;
		var valve = Off(Go<Level025Valve>("Valve", 3, -1.5f, 1)); valve.water = Sr("Tap"); valve.mop = mop;
		var truck = Go<DragBehaviours>("Truck", 3, 0, 1); truck.endValue = 1; truck.gameObject.AddComponent<Level025Truck>().valve = valve.gameObject;
		Open();
		Drag(-3, 3, -1, 3);
		Drag(-3, 1, 0, 1);
		Tap(2, 3);
		Drag(3, 0, 1, 0);
		Tap(3, -1.5f);
		Drag(-0.6f, -1.45f, 1, -3.5f);
		Drag(-0.6f, -1.45f, -2, -4, 1.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level026_CutTheRopeAndUseTheKey()
	{
		var c = Level(26);
		var g = Go<Level026Grass>("Grass", -3, -3, 1);
		var knife = Off(Go<Level026Knife>("Knife", -3, -3, 1)); En(knife);
		var rope = Go("Rope", 1.665f, 2); knife.GetComponent<Entity>().objects.Add(rope.transform);
		// The key hangs from the rope, which the knife's Entity targets at (1.665, 2). Later the
		// key is picked up at (1.665, -1.15), not where it was built, once the knife has reached
		// the rope.
		var key = Off(Go<Level026Key>("Key", 0, -1, 1, rope)); En(key, Go("Door", -2, 2).transform);
		key.openedDoor = Sr("Open"); key.controller = c;
		knife.rope = rope; knife.key = key.gameObject; knife.tr = Go("Room").transform; knife.shadow = Sr("Shadow");
		g.knife = knife.gameObject;
		Open();
		Tap(-3, -3);
		Drag(-3, -3, 1.665f, 2);
		Drag(1.665f, -1.15f, -2, 2);
		Assert.True(Done);
	}

	[Fact]
	public void Level027_DragTheKeyToTheLock()
	{
		var c = Level(27);
		var k = Go<Level027Key>("Key", -2, -3, 1); En(k, Go("Lock", 2, 1).transform);
		k.controller = c; k.OpenedDoor = Sr("Door"); k.shadow = Sr("Shadow"); k.box = Go("Box");
		Open();
		Drag(-2, -3, 2, 1);
		Assert.True(Done);
	}

	[Fact]
	public void Level028_TwoKeysThenTheValve()
	{
		var c = Level(28);
		var sw = Off(Go<Level074Switch>("Valve", 0, 4, 1)); sw.arm = Sr("Arm"); sw.openedDoor = Sr("Door"); sw.controller = c;
		var k1 = Go<Level028Key>("Key1", -3, -3, 1); var k2 = Go<Level028Key>("Key2", 3, -3, 1);
		En(k1, Sr("Lock1", -2, 1).transform); En(k2, Sr("Lock2", 2, 1).transform);
		// Both keys point at each other and at one valve. The test taps the valve after only Key1
		// and checks that Done is still false. Then it taps the grass hiding the inactive Key2,
		// uses that key and taps the valve again.
		k1.otherKey = k2; k2.otherKey = k1; k1.valve = k2.valve = sw.gameObject;
		Go<Level028Grass>("Grass", 3, -3, 1).key = k2.gameObject; k2.gameObject.SetActive(false);
		Open();
		Drag(-3, -3, -2, 1);
		Tap(0, 4); Assert.False(Done);
		Tap(3, -3);
		Drag(3, -3, 2, 1);
		Tap(0, 4);
		Assert.True(Done);
	}

	[Fact]
	public void Level029_CloseAllFansInTime()
	{
		var c = Level(29);
		var ctl = Go<Level029Controller>("Controller"); ctl.openedDoor = Sr("Door"); ctl.controller = c;
		// The fans sit in two rows of four. x = i % 4 * 2 - 3 gives -3, -1, 1 and 3, and y = i / 4
		// * 2 gives 0 for fans 0 to 3 and 2 for fans 4 to 7. Each fan has closeDelay 2, while
		// every tap below passes 0.1.
		for (int i = 0; i < 8; i++) { var f = Go<Level029Fan>("Fan" + i, i % 4 * 2 - 3, i / 4 * 2, 1); f.controller = ctl; f.closed = Sr("Closed" + i); f.open = Sr("Open" + i); f.closeDelay = 2; ctl.fans[i] = f; }
		Open();
		for (int i = 0; i < 8; i++) Tap(i % 4 * 2 - 3, i / 4 * 2, 0.1f);
		Player.Wait(1);
		Assert.True(Done);
	}

	[Fact]
	public void Level030_BreakTheIceAndCutTheLock()
	{
		var c = Level(30);
		// smallPieces is 2, matching the two small pieces that the hammer and chisel both list as
		// targets.
		var block = Go<Level030IceBlock>("IceBlock", -3, 3); block.smallPieces = 2;
		var board = block.board = Go("Board", 0, 0.4f); // 0.4 up, as the chisel's spot and rest point imply
		var cut = Off(Go<Level030Key>("Cutter", -3, -4, 1)); En(cut, Go("Lock", 0, -4).transform);
		cut.openedDoor = Sr("Door"); cut.shadow = Sr("Shadow"); cut.lockElements = new[] { Sr("Chain") }; cut.controller = c; block.cutter = cut.GetComponent<Collider2D>();
		block.bigPieces = new[] { Go<SpriteRenderer>("Big0", -2, 2, 0, board).transform, Go<SpriteRenderer>("Big1", 1, 2, 0, board).transform };
		var h = Go<Level030IceHammer>("Hammer", 0, 0, 1, board); var he = En(h);
		var b = Go<Level030IceBit>("Chisel", 0, 0, 1, board); var be = En(b);
		foreach (var p in new[] { Go<SpriteRenderer>("Small0", -2, 0, 0, board).transform, Go<SpriteRenderer>("Small1", 1, 0, 0, board).transform }) { he.objects.Add(p); be.objects.Add(p); }
		h.block = b.block = block; h.bit = b; h.floorHammer = Go("FloorHammer"); b.iceHammer = h.gameObject;
		var bit = Off(Go<Entity>("Bit", 3, 4.5f, 1)); bit.objects.Add(block.transform);
		var s = Go<Level030Snow>("Snow", 3, 3, 1); s.snow = Sr("SnowSprite"); s.IceHammer = h.gameObject; s.iceBit = b.gameObject; s.bit = bit.gameObject; s.iceBlock = block;
		// The board holding the tools and pieces starts hidden. The tap on the snow and the bit
		// dropped on the ice block come first.
		board.SetActive(false);
		Open();
		Tap(3, 3);
		Drag(3, 4.5f, -3, 3);
		Drag(4, -2.15f, 4, -4); // a missed hammer goes back to its own spot, not onto the chisel
		Assert.Equal(4f, GameObject.Find("Hammer").transform.position.x, 3);
		Drag(4, -2.15f, -2, 0.4f, 0); // hammer and chisel strike at once: the big pieces are added once
		Drag(1.25f, -2.15f, 1, 0.4f);
		var ch = GameObject.Find("Chisel").transform; Assert.Equal(0.9f, ch.position.y, 3); // the chisel stops 0.5 above the piece
		// Dragged on to Big0 at y 2.4, the chisel again comes to rest 0.5 higher, at 2.9.
		Drag(1, 0.9f, -2, 2.4f);
		Assert.Equal(2.9f, ch.position.y, 3);
		Drag(-2, 2.9f, 1, 2.4f, 1.5f);
		Drag(-3, -4, 0, -4);
		Assert.True(Done);
	}
}
