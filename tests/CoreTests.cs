/*
 * Checks the shared behaviours one at a time through Play's level, pointer and accelerometer
 * calls, and asserts what they move and which events they fire. Room builds each scene on
 * Level(50) and Open starts it. The component under test is then taken back from the opened scene
 * by name. Each test hangs listeners on it that add 1, 10 or 100 to the static counter n, so a
 * single sum such as 111 shows which events fired and how often.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules the levels rest on: items, drags, swipes, turns, rubbing, codes, tilt, shake.</summary>
public class CoreTests
{
	/// <summary>
	/// Shared by every test in this class; Room sets it to 0 before building, so each test counts
	/// from zero.
	/// </summary>
	static int n;
	static System.Action Count = () => n++;

	static T Room<T>(System.Func<T> build) where T : Component
	{
		Level(50); n = 0;
		T t = build();
		Open();
		// Listeners and assertions go to the component found by the built object's name after
		// Open, not to the instance that build returned.
		return GameObject.Find(t.name).GetComponent<T>();
	}

	static void At(float x, float y, Component c) => Assert.True(Vector2.Distance(new Vector2(x, y), c.transform.position) < 0.01f, c.transform.position.ToString());

	[Fact]
	public void Entity_UsedNearATargetElseReturns()
	{
		var e = Room(() => { var i = Go<Entity>("Item", -2, 0, 1); i.objects.Add(Go("Target", 2, 0).transform); return i; });
		e.onReset.AddAction(Count);
		e.onUse.AddAction(() => n += 10);
		// Dropped at (0, 0), which is 2 away from the target, the item fires only onReset (n
		// becomes 1) and goes back to its start.
		Drag(-2, 0, 0, 0);
		Assert.Equal(1, n);
		At(-2, 0, e);
		e.enabled = false;
		Drag(-2, 0, 2, 0);
		At(-2, 0, e);
		e.enabled = true;
		// At 2.5 the item is 0.5 from the target and counts as used: onUse adds 10 and onReset
		// does not fire again, giving 11.
		Drag(-2, 0, 2.5f, 0);
		Assert.Equal(11, n);
		Transform target = e.GetUsedObject();
		e.objects.Clear();
		Assert.Equal("Target", e.GetUsedObject().name);
		Assert.Same(target, e.GetUsedObject());
		Assert.False(e.gameObject.activeSelf);
	}

	[Fact]
	public void Entity_KeptAfterUseGoesBackWhenAsked()
	{
		var e = Room(() => { var i = Go<Entity>("Item", -2, 0, 1); i.objects.Add(Go("Target", 2, 0).transform); i.IsDestroy = false; i.IsReturnAfterUse = true; return i; });
		e.onUse.AddAction(Count);
		Drag(-2, 0, 2, 0);
		Assert.Equal(1, n);
		Assert.True(e.gameObject.activeSelf);
		At(-2, 0, e);
	}

	[Fact]
	public void Drag_CompletesOnlyAtTheEndOfItsTravel()
	{
		var d = Room(() => { var b = Go<DragBehaviours>("Box", 0, 0, 1); b.endValue = 2; return b; });
		d.onComplete.AddAction(Count);
		// The box follows only x and stops at endValue 2. The 0.5 of y is dropped, and the later
		// drag to 3 ends at 2 and fires onComplete once.
		Drag(0, 0, 1, 0.5f);
		Assert.Equal(0, n);
		At(1, 0, d);
		Drag(1, 0, 3, 0);
		Assert.Equal(1, n);
		At(2, 0, d);
	}

	class Tapped : TapBehaviour { public override void OnTap(Vector2 p) { n++; } }

	[Fact]
	public void Tap_ReachesTheParentButNotWhenDisabled()
	{
		var t = Room(() => { var p = Go<Tapped>("Button", 0, 0, 1); Go("Child", 2, 0, 1, p.gameObject); return p; });
		Tap(2, 0);
		Tap(0, 0);
		Assert.Equal(2, n);
		t.enabled = false;
		Tap(0, 0);
		t.enabled = true;
		t.GetComponent<Collider2D>().enabled = false;
		Tap(0, 0);
		Assert.Equal(2, n);
	}

	[Fact]
	public void Slide_SwipeIsNotATap()
	{
		var s = Room(() => Go<SlideBehaviours>("Cover", 0, 0, 2));
		s.onClick.AddAction(Count);
		s.onLeftSlide.AddAction(() => n += 10);
		s.onTopSlide.AddAction(() => n += 100);
		// The left swipe adds 10, the mostly upward swipe adds 100 and the tap adds 1, so 111
		// shows that each fired once and that neither swipe counted as a tap.
		Drag(0, 0, -1, 0.2f);
		Drag(0, 0, 0.2f, 1);
		Tap(0, 0);
		Assert.Equal(111, n);
	}

	[Fact]
	public void Rotate_TurnsOneWayUntilTheRequiredAngle()
	{
		var r = Room(() => { var k = Go<RotateBehaviour>("Knob", 0, 0, 3); k.direction = RotateDirrection.CCW; k.requiredAngle = 80; return k; });
		r.onRequired.AddAction(Count);
		// Around the knob at (0, 0), moving from (1, 0) to (0, -1) is a clockwise quarter turn,
		// which the CCW knob refuses. Moving from (1, 0) to (0, 1) turns it 90 degrees the allowed
		// way, past requiredAngle 80.
		Drag(1, 0, 0, -1);
		Assert.Equal(0f, r.transform.eulerAngles.z, 1);
		Drag(1, 0, 0, 1);
		Assert.Equal(90f, r.transform.eulerAngles.z, 1);
		Assert.Equal(1, n);
	}

	[Fact]
	public void Scrub_FillsWhileActiveThenStartsAgain()
	{
		var s = Room(() => { var m = Go<ScrubBehaviour>("Mud", 0, 0, 2); m.isActive = false; m.scrubSpeed = 4; return m; });
		s.onScrubed.AddAction(Count);
		Drag(-0.5f, 0, 0.5f, 0);
		// While isActive is false, rubbing adds nothing. Once active, a drag of length 1 at
		// scrubSpeed 4 gives 0.8. The next drag completes it, and progress then reads 0.56, not 1.
		Assert.Equal(0f, s.scrubProgress);
		s.isActive = true;
		Drag(-0.5f, 0, 0.5f, 0);
		Assert.Equal(0, n);
		Assert.Equal(0.8f, s.scrubProgress, 2);
		Drag(-0.5f, 0, 0.5f, 0);
		Assert.Equal(1, n);
		Assert.Equal(0.56f, s.scrubProgress, 2);
	}

	[Fact]
	public void Value_WrongCodeIsRefusedAndCleared()
	{
		var v = Room(() => { var b = Go<ValueBehaviours>("Board"); b.code = "312"; return b; });
		v.notCorrectValue.AddAction(Count);
		v.onComplete.AddAction(() => n += 10);
		// The first three digits 3, 1, 1 differ from "312" and fire notCorrectValue (adding 1).
		// The next three, 3, 1, 2, complete the code (adding 10).
		foreach (var s in new[] { "3", "1", "1", "3", "1", "2" }) v.PutValue(s);
		Assert.Equal(11, n);
	}

	[Fact]
	public void Keyboard_WrongPasswordRefusedRightOneCompletes()
	{
		Room(() => { var k = Go<Keyboard>("Lock", 0, 0, 1); k.password = "42"; k.controller = Root.GetComponent<LocationController>(); return k; });
		// The keypad is the one held by UIKeyboardController.Instance, not by the lock. It is
		// hidden until the lock is tapped and stays open after the wrong "24".
		var keypad = UIKeyboardController.Instance.keyboard;
		Assert.False(keypad.activeSelf);
		Tap(0, 0);
		Assert.True(keypad.activeSelf);
		Type("24");
		Assert.True(keypad.activeSelf);
		Assert.False(Done);
		Type("42");
		Assert.False(keypad.activeSelf);
		Assert.True(Done);
	}

	[Fact]
	public void TiltAndShake_ReadTheAccelerometer()
	{
		var t = Room(() => { Go<ShakePhoneBehaviours>("Jar"); var b = Go<TiltBehaviours>("Box"); b.direction = TiltDirection.RIGHT; return b; });
		t.onComplete.AddAction(Count);
		Object.FindObjectOfType<ShakePhoneBehaviours>().onShakeComplete.AddAction(() => n += 10);
		// A left tilt, or only a slight right one, fires nothing. An x of 0.8 held for two frames
		// completes the RIGHT tilt, and Shake then adds the jar's 10.
		Player.acceleration = new Vector3(-1, 0, -0.2f); Player.Frame();
		Player.acceleration = new Vector3(0.3f, 0, -1); Player.Frame();
		Assert.Equal(0, n);
		Player.acceleration = new Vector3(0.8f, 0, -0.6f); Player.Frame(); Player.Frame();
		Assert.Equal(1, n);
		Shake();
		Assert.Equal(11, n);
	}

	[Fact]
	public void FreeDragAndDoor_Move()
	{
		var f = Room(() => { var d = Go<DoorBehaviour>("Door", 3, 3); d.openType = DoorOpenType.MOVE; d.openPosition = new Vector3(3, 5, 0); return Go<FreeDragBehaviours>("Lens", 0, 0, 1); });
		f.onEndDrag.AddAction(Count);
		// The lens is grabbed 0.2 right of its centre and ends at (1, -1), so it moves by the
		// pointer's travel and keeps the grab offset.
		Drag(0.2f, 0, 1.2f, -1);
		At(1, -1, f);
		Assert.Equal(1, n);
		var door = Object.FindObjectOfType<DoorBehaviour>();
		door.Open();
		Player.Wait(1);
		At(3, 5, door);
	}
}
