/*
 * Plays levels 1 to 6 and 16 to 19 from start to finish. Each test asks Level(n) for the level's
 * controller and builds the scene with the Play helpers. It then hands the controller, sprites and
 * objects to the level scripts through their fields and calls Open. Finally it performs the
 * level's steps as taps, drags and accelerometer frames and asserts Done.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

public class Levels001To019
{
	[Fact]
	public void Level001_ScissorsCutTheTape()
	{
		var c = Level(1);
		var s = Go<Level001Scissors>("Scissors", 0, 0, 2);
		s.controller = c;
		s.scissors2 = Go("Scissors2", 0, 0, 0, s.gameObject).transform;
		s.tape = Sr("Tape"); s.tape_sh = Sr("TapeShadow"); s.incision = Sr("Incision"); s.incision2 = Sr("Incision2"); s.door = Sr("Door");
		Open();
		// The tutorial is up as soon as the level opens, and the single tap on the scissors both
		// hides it and finishes the level.
		Assert.True(TutorialController.Instance.IsShown);
		Tap(0, 0);
		Assert.False(TutorialController.Instance.IsShown);
		Assert.True(Done);
	}

	[Fact]
	public void Level002_CashBoxTicketToTheDoor()
	{
		var c = Level(2);
		var b = Go<Level002CashBox>("CashBox", 0, 0, 2); b.controller = c;
		b.door = Go<DoorBehaviour>("Door", 0, 3);
		// The ticket starts inactive. The test taps the cash box before dragging the ticket from
		// (3, 0) onto the door at (0, 3).
		var t = Go<Entity>("Ticket", 3, 0, 1); t.objects.Add(b.door.transform); t.gameObject.SetActive(false); b.ticket = t.gameObject;
		Open();
		Tap(0, 0); Drag(3, 0, 0, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level003_SlideTheBox()
	{
		var c = Level(3);
		var b = Go<Level003Box>("Box", 0, 0, 2); b.controller = c; b.door = Go<DoorBehaviour>("Door", 0, 3);
		var d = b.gameObject.AddComponent<DragBehaviours>(); d.axis = DragAxis.X; d.endValue = 2;
		Open();
		Drag(0, 0, 2, 0);
		Assert.True(Done);
	}

	[Fact]
	public void Level004_KeyToTheDoor()
	{
		var c = Level(4);
		var k = Go<Level004Key>("Key", 0, -1.5f, 1); k.controller = c; k.openedDoor = Sr("OpenedDoor", 0, 2);
		En(k, k.openedDoor.transform);
		Open();
		Drag(0, -1.5f, 0, 2);
		Assert.True(Done);
	}

	[Fact]
	public void Level005_TiltCutTheCoverUseTheKey()
	{
		var c = Level(5);
		var b = Go<Level005Box>("Box", 0, 3); b.controller = c; b.gameObject.AddComponent<TiltBehaviours>();
		b.boxShadow1 = Sr("BoxShadow1"); b.boxShadow2 = Sr("BoxShadow2"); b.openCover1 = Sr("OpenCover1"); b.openCover2 = Sr("OpenCover2");
		b.keyShadow = Sr("KeyShadow"); b.scalpelShadow = Sr("ScalpelShadow"); b.openedDoor = Sr("OpenedDoor", -3, 2);
		b.closeCover = Go("CloseCover", 2, 0);
		b.scalpel = Go<Entity>("Scalpel", -2, -3, 1).gameObject;
		var k = Off(Go<Entity>("Key", 2, -3, 1)); k.objects.Add(b.openedDoor.transform); b.key = k.gameObject;
		Open();
		// There is one frame tilted to x 1, then a second held flat. After that the scalpel is
		// dragged onto the cover at (2, 0) and the key onto the opened door at (-3, 2).
		Player.acceleration = new Vector3(1, 0, -1); Player.Frame(); Player.acceleration = new Vector3(0, 0, -1); Player.Wait(1);
		Drag(-2, -3, 2, 0); Drag(2, -3, -3, 2);
		Assert.True(Done);
	}

	[Fact]
	public void Level006_ForgeTheKeyWithTheHammer()
	{
		var c = Level(6);
		var h = Go<Level006Hammer>("Hammer", 3, -3, 1); h.pieces = new List<Level006MetalPiece>();
		h.hanger = Go("Hanger"); h.sparks = Go<ParticleSystem>("Sparks");
		var anvil = Go("Anvil", 0, 0); En(h, anvil.transform);
		for (int i = 0; i < 4; i++)
		{
			var p = Go<Level006MetalPiece>("Piece" + i, i - 3, -5, 1); p.hammer = h;
			// Piece i starts at x = i - 3 and its spot is at x = 0.4i - 0.6, so the pieces from
			// -3, -2, -1 and 0 land at -0.6, -0.2, 0.2 and 0.6. The drags below use the same two
			// formulas.
			En(p, Go("Spot" + i, i * 0.4f - 0.6f, 0).transform);
		}
		var k = Off(Go<Level041Key>("Key", -3, 3, 1)); k.controller = c; k.openedDoor = Sr("OpenedDoor", 3, 3);
		En(k, k.openedDoor.transform); h.key = k.gameObject;
		Open();
		for (int i = 0; i < 4; i++) Drag(i - 3, -5, i * 0.4f - 0.6f, 0);
		// After the four pieces, the hammer goes onto the anvil at (0, 0). One second passes
		// before the key at (-3, 3) is dragged to the door.
		Drag(3, -3, 0, 0); Player.Wait(1);
		Drag(-3, 3, 3, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level016_SunflowerSeedsFreeTheKey()
	{
		var c = Level(16);
		var bucket = Go<Entity>("Bucket", -3, 0, 1);
		// The cup is dragged only from x -3 to its endValue of -1. Then the bucket goes from (-3,
		// 0) up to the tank at (-3, 3).
		var cup = Go<Level016Cup>("Cup", -3, -3, 1); cup.bucket = bucket; cup.tank = Go("Tank", -3, 3).transform; cup.endValue = -1;
		var f = Go<Level016Sunflower>("Sunflower", 0, 0, 2); f.rooster = Sr("Rooster"); f.roosterShadow = Sr("RoosterShadow"); f.fenceRooster = Go("FenceRooster");
		for (int i = 0; i < 3; i++) f.seeds[i] = Sr("Seed" + i);
		var k = Off(Go<Level016Key>("Key", 3, -3, 1)); k.controller = c; k.openedDoor = Sr("OpenedDoor"); k.doorLock = Go("Lock", 3, 3).transform;
		En(k, k.doorLock); f.key = k.gameObject;
		Open();
		Drag(-3, -3, -1, -3); Drag(-3, 0, -3, 3);
		// The sunflower is tapped three times, matching the three seeds filled in above, before
		// the key is dragged to the lock at (3, 3).
		Tap(0, 0); Tap(0, 0); Tap(0, 0);
		Drag(3, -3, 3, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level017_PenBladeAndKey()
	{
		var c = Level(17);
		var pen = Go<Level017Pen>("Pen", -3, -3, 1); pen.penShadow = Sr("PenShadow"); pen.pencilCase = Off(Go<Transform>("PencilCase", 0, 3, 1)).gameObject;
		En(pen, Sr("Hole", -3, 0).transform);
		var b = Go<Level017Blade>("Blade", 0, -3, 1); b.bladeShadow = Sr("BladeShadow"); b.keyShadow = Sr("KeyShadow"); b.openCut = Sr("OpenCut");
		En(b, pen.pencilCase.transform);
		var k = Off(Go<Level017Key>("Key", 3, -3, 1)); k.controller = c; k.keyShadow = b.keyShadow; k.openedDoor = Sr("OpenedDoor", 3, 3);
		En(k, k.openedDoor.transform); b.key = k.gameObject;
		Open();
		// The order is the pen into the hole, then the blade to the pencil case that starts
		// hidden, then the key to the door.
		Drag(-3, -3, -3, 0); Drag(0, -3, 0, 3); Drag(3, -3, 3, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level018_TearTheIvyPressTheButton()
	{
		var c = Level(18);
		var ivy = Go<Level018Ivy>("Ivy", 0, 0, 2);
		var s = Off(Go<Level074Switch>("Button", 0, 0, 1)); s.controller = c; s.arm = Sr("Arm"); s.openedDoor = Sr("OpenedDoor");
		ivy.button = s.GetComponent<Collider2D>();
		Open();
		// The ivy and the hidden switch both sit at (0, 0), and ivy.button holds the switch's
		// collider. Two taps there are enough to finish the level.
		Tap(0, 0); Tap(0, 0);
		Assert.True(Done);
	}

	[Fact]
	public void Level019_LionTakesFourBalls()
	{
		var c = Level(19);
		var l = Go<Level019Lion>("Lion", 0, 0, 2); l.controller = c; l.eyelids = Go("Eyelids").transform;
		l.door1 = Sr("Door1"); l.door2 = Sr("Door2"); l.door3 = Sr("Door3"); l.closedJaw = Sr("Jaw"); l.ball4Shadow = Sr("Ball4Shadow"); l.keyShadow = Sr("KeyShadow");
		l.openedDoor = Sr("OpenedDoor", -3, 3);
		var balls = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			var e = Off(Go<Entity>("Ball" + i, -4 + 2 * i, -5, 1)); balls[i] = e.gameObject;
			e.objects.Add(Go("Slot" + i, -1.5f + i, 2).transform);
		}
		l.ball1 = balls[0]; l.ball2 = balls[1]; l.ball3 = balls[2]; l.ball4 = balls[3];
		var p = Go<DragBehaviours>("Pedestal", 3, -3, 1); p.axis = DragAxis.Y; p.endValue = -1; l.pedestalDoor = p.gameObject;
		var k = Off(Go<Entity>("Key", 3, 3, 1)); k.objects.Add(l.openedDoor.transform); l.key = k.gameObject;
		Open();
		Tap(0, 0);
		// The pedestal moves on y only, from -3 up to endValue -1. Then the balls go from x -4,
		// -2, 0 and 2 at y -5 to the slots at x -1.5, -0.5, 0.5 and 1.5 at y 2.
		Drag(3, -3, 3, -1);
		for (int i = 0; i < 4; i++) Drag(-4 + 2 * i, -5, -1.5f + i, 2);
		Drag(3, 3, -3, 3);
		Assert.True(Done);
	}
}
