/*
 * Plays levels 31 to 40 from start to finish. Several of these levels hide a board or grid at
 * build time and fill it from a loop. In those, position and type come from the index, and the
 * taps and drags below recompute the same positions with the same formulas. Each test ends with
 * Done true, and levels 35 and 39 also check state along the way.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

public class Levels031To040
{
	[Fact]
	public void Level031_HangThePictureAndSpotTenDifferences()
	{
		var c = Level(31);
		var pic = Go<Entity>("Picture", -2, -3, 1);
		var frame = Off(Go<Level031Picture>("Frame", 0, 2, 1)); pic.objects.Add(frame.transform);
		var b = Go<Level031Board>("Board"); b.score = Go<TextMesh>("Score"); b.openedDoors = Sr("Door"); b.controller = c;
		frame.picture = pic.gameObject; frame.board = b.gameObject; frame.shadow = Sr("Shadow");
		for (int i = 0; i < 10; i++)
		{
			var d = Go<Level031Difference>("Diff" + i, 0, 0, 0, b.gameObject); d.board = b;
			// Each difference has an upper copy at (i - 5, 4) and a lower one at (i - 5, -4). The
			// taps below take the upper for even i and the lower for odd i, and either way the
			// level still completes.
			d.upper = Go("Up", i - 5, 4, 0.8f, d.gameObject).transform; d.lower = Go("Low", i - 5, -4, 0.8f, d.gameObject).transform;
		}
		b.gameObject.SetActive(false);
		Open();
		Drag(-2, -3, 0, 2);
		Tap(0, 2);
		for (int i = 0; i < 10; i++) Tap(i - 5, i % 2 == 0 ? 4 : -4);
		Player.Wait(1);
		Assert.True(Done);
	}

	[Fact]
	public void Level032_PutTheTornTicketTogether()
	{
		var c = Level(32);
		var board = Go("Board");
		var p = Go<Level032Pieces>("Pieces", 0, -3, 1); p.board = board;
		var t = Go<Level032Ticket>("Ticket"); t.piecesCount = 2; t.board = board; t.openedDoor = Sr("Door"); t.controller = c;
		for (int i = 0; i < 2; i++)
		{
			// Piece i starts at (-2, -i) and belongs in slot (1, 2 - i). Piece 0 goes from (-2, 0)
			// to (1, 2), and piece 1 from (-2, -1) to (1, 1).
			var e = Go<Entity>("Piece" + i, -2, -i, 0.8f, board); e.objects.Add(Go("Slot" + i, 1, 2 - i, 0, board).transform);
			e.gameObject.AddComponent<Level032TicketPiece>().ticket = t;
		}
		board.SetActive(false);
		Open();
		Tap(0, -3);
		Drag(-2, 0, 1, 2);
		Drag(-2, -1, 1, 1, 2);
		Assert.True(Done);
	}

	[Fact]
	public void Level033_MatchAllEighteenPairs()
	{
		var c = Level(33);
		var b = Go<Level033Board>("Board"); b.openedDoors = Sr("Door"); b.controller = c; b.activeBtns = new List<Level033Button>();
		for (int i = 0; i < 36; i++)
		{
			var k = Off(Go<Level033Button>("Btn" + i, i % 6 - 2.5f, i / 6 - 2.5f, 0.9f, b.gameObject));
			// i / 2 % 4 gives buttons 2k and 2k + 1 the same type and repeats every eight
			// (0,0,1,1,2,2,3,3,0,0 and so on). So the 36 buttons form 18 neighbouring pairs on a 6
			// by 6 grid with x = i % 6 - 2.5 and y = i / 6 - 2.5.
			k.type = (Sweetness)(i / 2 % 4); k.board = b; b.activeBtns.Add(k);
		}
		Open();
		Player.Wait(3.5f);
		// After the 3.5 second wait, buttons 0 and 2 at x -2.5 and -0.5 are tapped first. Their
		// types 0 and 1 differ, so this is a mismatch before the matching run over all 36 buttons
		// in index order.
		Tap(-2.5f, -2.5f); Tap(-0.5f, -2.5f);
		for (int i = 0; i < 36; i++) Tap(i % 6 - 2.5f, i / 6 - 2.5f, 0.1f);
		Player.Wait(2);
		Assert.True(Done);
	}

	[Fact]
	public void Level034_MoveTheBarrelBreakTheCoverCutTheChain()
	{
		var c = Level(34);
		var barrel = Go<DragBehaviours>("Barrel", 0, 0, 1); barrel.axis = DragAxis.X; barrel.endValue = 2;
		var brick = Go<Entity>("Brick", -3, -3, 0.8f);
		var key = Off(Go<Entity>("Key", -1, 3, 0.8f)); key.objects.Add(Sr("Chain", 3, 3).transform);
		var k = Go<Level034Controller>("Controller"); k.keyEntity = key; k.brickEntity = brick; k.barrel = barrel.gameObject;
		k.keyCover = Sr("Cover", -1, 3).transform; k.openedDoor = Sr("Door"); k.brickShadow = Sr("BrickShadow"); k.keyShadow = Sr("KeyShadow");
		k.chain = key.objects[0].GetComponent<SpriteRenderer>(); k.controller = c;
		Open();
		Drag(0, 0, 2, 0);
		Drag(-3, -3, -1, 3);
		// The barrel slides right to 2. Then the brick goes from (-3, -3) onto the cover at (-1,
		// 3), and the key goes from that spot to the chain at (3, 3).
		Drag(-1, 3, 3, 3, 2);
		Assert.True(Done);
	}

	[Fact]
	public void Level035_MoveTheBottlesReadThePaperTypeTheCode()
	{
		var c = Level(35);
		var paper = Off(Go<Level035CodePaper>("Paper", 2, 0, 1));
		paper.hide = Go("Hide", 0, 0, 0, paper.gameObject); paper.open = Go("Unfolded", 0, 0, 0, paper.gameObject);
		// The unfolded sheet's renderer starts disabled, and open() reads it to tell whether the
		// paper is unfolded.
		paper.open.GetComponent<SpriteRenderer>().enabled = false;
		var bottles = Go<Level035Bottles>("Bottles", 0, -3, 1); bottles.bottles1 = Go("B1").transform; bottles.bottles2 = Go("B2").transform; bottles.codPaper = paper.transform;
		var lk = Go<Level035CodeLock>("Lock", -2, 2, 1); lk.password = "5183"; lk.controller = c; lk.openedDoor = Sr("Door"); lk.paper = paper;
		Open();
		bool open() => GameObject.Find("Unfolded").GetComponent<SpriteRenderer>().enabled;
		Tap(0, -3); Tap(0, -3);
		Tap(2, 0);
		Assert.True(open());
		// Typing on the lock folds the paper again, as the false check after "51" shows. The paper
		// is then reopened, and "83" completes 5183, so the first two digits survive the detour.
		Tap(-2, 2); Type("51");
		Assert.False(open());
		Tap(2, 0);
		Assert.True(open());
		Type("83");
		Player.Wait(1);
		Assert.True(Done);
	}

	[Fact]
	public void Level036_BuildTheScarecrow()
	{
		var c = Level(36);
		var bag = Go<Level036Bag>("Bag", 0, 2, 1); En(bag); bag.controller = c;
		bag.rope = Go("Rope", 0, 1, 0.8f, bag.gameObject).transform; Off(bag.rope);
		var empty = Off(Go<Entity>("EmptyBag", -3, -2, 1)); empty.objects.Add(Go("Pole", 2, -3).transform); bag.emptyBag = empty.gameObject;
		var jacket = Go<Level036Jacket>("Jacket", -3, 3, 1); En(jacket); bag.jacket = jacket.gameObject;
		var pumpkin = Go<Entity>("Pumpkin", 3, 3, 1); bag.pumpkin = jacket.pumpkin = pumpkin.gameObject;
		var hat = Go<Entity>("Hat", 3, 0, 1); bag.hat = hat.gameObject; bag.hatPlace = Go("HatPlace", 1, 2).transform;
		jacket.jacketShadow = Sr("JS"); jacket.emptyBag = empty.gameObject; jacket.body = Go("Body"); jacket.pumpkinPlace = Go("PumpkinPlace", 1, 1).transform;
		var key = Off(Go<Entity>("Key", -1, -4, 1)); key.objects.Add(Go("Door", 4, -4).transform); bag.key = key.gameObject;
		bag.scarecrow = Go<AudioSource>("Scarecrow").gameObject;
		bag.ravens = new[] { Go("R0").transform, Go("R1").transform, Go("R2").transform }; bag.ravenWings = new SpriteRenderer[0];
		bag.potato = Sr("Potato"); bag.pumpkinShadow = Sr("PS"); bag.hatShadow = Sr("HS"); bag.openedDoor = Sr("Opened");
		Open();
		// The order is: open the bag, move it to (1, 2), tap at (0, -1), then the empty bag onto
		// the pole. Next the jacket goes to the empty bag's old spot (-3, -2), the pumpkin and hat
		// to (1, 1) and (1, 2), and the key to the door.
		Tap(0, 2);
		Drag(0, 2, 1, 2);
		Tap(0, -1);
		Drag(-3, -2, 2, -3);
		Drag(-3, 3, -3, -2);
		Drag(3, 3, 1, 1);
		Drag(3, 0, 1, 2, 1.5f);
		Drag(-1, -4, 4, -4);
		Assert.True(Done);
	}

	[Fact]
	public void Level037_SlideTheTilesPlaceTheDetailUseTheKey()
	{
		var c = Level(37);
		var lk = Go<Level037CodeLock>("Lock"); lk.button = Go("Button", 0, -3, 1, lk.gameObject);
		var board = lk.board = Go("Board", 0, 2, 3, lk.gameObject); lk.buttons = new List<Level037CodeButton>();
		string names = "1243";
		for (int i = 0; i < 4; i++)
		{
			var t = Go<Level037CodeButton>(names[i].ToString(), i % 2 - 0.5f, 0.5f - i / 2, 0.9f, board);
			// Tile i gets grid cell x = i % 2 and y = i / 2, and a name from "1243". buttons[2],
			// named "4" at cell (0, 1), is set as the empty one.
			t.codeLock = lk; t.x = i % 2; t.y = i / 2; lk.buttons.Add(t);
		}
		lk.emptyButton = lk.buttons[2];
		board.SetActive(false);
		var d = Go<Level037Detail>("Detail", -3, -3, 1); En(d); lk.detail = d;
		var key = Off(Go<Entity>("Key", 3, -1, 1)); key.objects.Add(Go("Door", -3, 3).transform);
		d.controller = c; d.key = key.gameObject; d.cover = Go("Cover", 3, -1).transform; d.openedDoor = Sr("Opened"); d.shadow = Sr("Shadow"); d.emptyCell = Sr("Cell");
		Open();
		Tap(0, -3);
		Tap(-0.5f, 1.5f);
		Tap(0.5f, 1.5f, 2);
		Drag(-3, -3, 3, -1);
		Drag(3, -1, -3, 3);
		Assert.True(Done);
	}

	[Fact]
	public void Level038_PullTheRopeLightTheWick()
	{
		var c = Level(38);
		var rope = Go<Level038Rope>("Rope", 0, 4, 1);
		var hidden = Go<DragBehaviours>("HiddenRope", 2, 5); hidden.axis = DragAxis.Y; hidden.endValue = 1;
		var coil = Off(Go<Entity>("Coil", -2, -3, 1)); var lantern = Go<Entity>("Lantern", -3, 3, 1);
		rope.hiddenRope = hidden.gameObject; rope.coilRope = coil.gameObject; rope.lantern = lantern.gameObject;
		rope.wickRope = Go("Wick"); rope.wickRope.SetActive(false);
		var barrel = Go<Level038Barrel>("Barrel", 3, -2); rope.barrel = barrel.transform;
		var fire = Go<Animator>("Fire", 1, -1); rope.fire = fire.transform;
		var knife = Go<Level038Knife>("Knife", -3, 0, 1); En(knife, Go("Cork", 3, 0).transform);
		knife.cork = knife.GetComponent<Entity>().objects[0].gameObject; knife.rope = rope.gameObject;
		barrel.lantern = lantern; barrel.explosion = Sr("Explosion"); barrel.openedDoor = Sr("Door"); barrel.rope = rope;
		barrel.controller = c; barrel.sparks = Go<ParticleSystem>("Sparks"); barrel.fire = fire.gameObject;
		Open();
		Tap(0, 4);
		// The drag from (2, 3.25) down to (2, 1) ends at the hidden rope's endValue of 1 on its y
		// axis.
		Drag(2, 3.25f, 2, 1);
		Drag(-3, 0, 3, 0);
		Drag(-2, -3, 3, -2);
		// The knife goes to the cork at (3, 0) and the coil to the barrel at (3, -2). Last, the
		// lantern is held at the fire at (1, -1) with a fifth argument of 4.5.
		Drag(-3, 3, 1, -1, 4.5f);
		Assert.True(Done);
	}

	[Fact]
	public void Level039_ScrubTheMudSlideTheCoversTurnTheKnobs()
	{
		var c = Level(39);
		var box = Go<Level039Box>("Box", 0, -3, 1); box.boxCollider = box.GetComponent<Collider2D>(); box.controller = c;
		var board = box.board = Go("Board", 0, 4, 6, box.gameObject);
		box.box = Go("BoxSprite"); box.openedBox = Sr("OpenedBox"); box.openedDoor = Sr("Door");
		var key = Off(Go<Entity>("Key", -3, -4, 1)); key.GetComponent<SpriteRenderer>().enabled = false; key.objects.Add(Go("DoorPoint", 3, -4).transform); box.key = key.gameObject;
		for (int i = 0; i < 3; i++)
		{
			var r = Off(Go<RotateBehaviour>("Knob" + i, 2 * i - 2, 1, 1.2f, board)); r.requiredAngle = 80;
			var k = r.gameObject.AddComponent<Level039Knob>(); k.box = box;
			var covers = new GameObject[2];
			for (int j = 0; j < 2; j++)
			{
				// endValue 2i - 1.5 lies half a unit right of the column x = 2i - 2, giving -1.5,
				// 0.5 and 2.5 for columns -2, 0 and 2. These match the x + 0.5 that the drags
				// below end at.
				var cv = Go<DragBehaviours>("Cover" + i + j, 2 * i - 2, -1 - j, 0.8f, board); cv.axis = DragAxis.X; cv.endValue = 2 * i - 1.5f;
				covers[j] = cv.gameObject;
			}
			k.cover1 = covers[0]; k.cover2 = covers[1];
		}
		var mud = Go<ScrubBehaviour>("Mud", -2, -1, 0.8f, board); mud.scrubSpeed = 10; mud.gameObject.AddComponent<Level039Mud>().mud = mud.GetComponent<SpriteRenderer>();
		board.SetActive(false);
		Open();
		// The five taps alternate between the box at (0, -3) and (2.8, 3.8), starting and ending
		// on the box.
		for (int i = 0; i < 5; i++) Tap(i % 2 == 0 ? 0 : 2.8f, i % 2 == 0 ? -3 : 3.8f);
		Drag(-2.3f, 0, -1.7f, 0);
		Drag(-2, 0, -1.5f, 0);
		// After the mud is rubbed off, the first knob's collider is still disabled. The loop below
		// moves the covers before each knob is turned.
		Assert.False(GameObject.Find("Knob0").GetComponent<Collider2D>().enabled);
		for (int i = 0; i < 3; i++)
		{
			float x = 2 * i - 2;
			if (i > 0) Drag(x, 0, x + 0.5f, 0);
			Drag(x, -1, x + 0.5f, -1);
			Drag(x + 0.5f, 2, x, 2.5f);
		}
		Drag(-3, -4, 3, -4);
		Assert.True(Done);
	}

	[Fact]
	public void Level040_SwapTheAnimalsOntoTheirShadows()
	{
		var c = Level(40);
		var k = Go<Level040Controller>("Controller"); k.openedDoor = Sr("Door"); k.stand1 = Sr("Stand1"); k.stand2 = Sr("Stand2"); k.controller = c;
		var places = new[] { Go<Level040Place>("Place0", -2, 0), Go<Level040Place>("Place1", 2, 0) };
		k.animals = new Level040Animal[2]; k.shadows = new Level040Shadow[2];
		for (int i = 0; i < 2; i++)
		{
			var a = Go<Level040Animal>("Animal" + i, 2 - 4 * i, 0, 1); var e = En(a);
			e.objects.Add(places[0].transform); e.objects.Add(places[1].transform);
			// Each animal starts on the other's place. Animal 0 at x 2 sits on place 1 and must
			// reach place 0 at x -2, and animal 1 does the reverse. Each animal's Entity targets
			// both places.
			a.currPlace = places[1 - i].transform; a.winningPlace = places[i].transform; a.controller = k; places[1 - i].currAnimal = a.transform;
			var s = Go<Level040Shadow>("Shadow" + i, 4 * i - 2, 3, 1); s.shadow = s.GetComponent<SpriteRenderer>(); s.silhouette = Sr("Silhouette" + i);
			s.anim = s.gameObject.AddComponent<Animator>(); k.animals[i] = a; k.shadows[i] = s;
		}
		Open();
		// A press held for half a second on shadow 0 at (-2, 3) comes before the single drag of
		// animal 0 from (2, 0) to (-2, 0), which finishes the level.
		Player.PointerDown(new Vector2(-2, 3)); Player.Wait(0.5f); Player.PointerUp(new Vector2(-2, 3));
		Drag(2, 0, -2, 0, 3);
		Assert.True(Done);
	}
}
