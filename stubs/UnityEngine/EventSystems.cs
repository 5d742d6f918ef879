// A plain stand-in for part of the Unity engine (UnityEngine.EventSystems and pointer dispatch), written for this project.
// Pointer events go out as an EventSystem with a touch input module and a Physics2DRaycaster sends them.
using System.Collections.Generic;

namespace UnityEngine.EventSystems;

public interface IEventSystemHandler { }
public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

public class BaseEventData
{
    /// <summary>
    /// The event system passed in is not kept in this stub; Unity's BaseEventData stores it and
    /// reads the current input module and selected object from it.
    /// </summary>
    public BaseEventData(EventSystem eventSystem) { }
}

public class PointerEventData : BaseEventData
{
    public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

    public GameObject pointerPress { get; set; }
    public GameObject pointerDrag { get; set; }
    public bool eligibleForClick { get; set; }
    public Vector2 position { get; set; }
    public Vector2 delta { get; set; }
    public Vector2 pressPosition { get; set; }
    /// <summary>
    /// This is fixed at true with no setter in this stub; in Unity a handler can set
    /// useDragThreshold to false so that a drag begins on the first move.
    /// </summary>
    public bool useDragThreshold { get; } = true;
    public bool dragging { get; set; }
    public bool IsPointerMoving() => delta.sqrMagnitude > 0f;
}

public class EventSystem : MonoBehaviour
{
    static EventSystem s_Current;
    public static EventSystem current => Object.Alive(s_Current) ? s_Current : null;
    void OnEnable() { if (current == null) s_Current = this; }
}

// Unity's ExecuteEvents: a handler gets the event if it is an active, enabled behaviour (or another component) of an active object.
public static class ExecuteEvents
{
    public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

    public static EventFunction<IPointerEnterHandler> pointerEnterHandler => (h, e) => h.OnPointerEnter((PointerEventData)e);
    public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, e) => h.OnPointerDown((PointerEventData)e);
    public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, e) => h.OnPointerUp((PointerEventData)e);
    public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, e) => h.OnPointerClick((PointerEventData)e);
    public static EventFunction<IBeginDragHandler> beginDragHandler => (h, e) => h.OnBeginDrag((PointerEventData)e);
    public static EventFunction<IDragHandler> dragHandler => (h, e) => h.OnDrag((PointerEventData)e);
    public static EventFunction<IEndDragHandler> endDragHandler => (h, e) => h.OnEndDrag((PointerEventData)e);

    static List<T> Handlers<T>(GameObject go) where T : IEventSystemHandler
    {
        var r = new List<T>();
        if (go == null || !go.activeInHierarchy) return r;
        foreach (var c in go.m_Components)
            if (c is T h && (!(c is Behaviour b) || b.isActiveAndEnabled)) r.Add(h);
        return r;
    }

    public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler => Handlers<T>(go).Count > 0;

    public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
    {
        var hs = Handlers<T>(target);
        // A handler that throws stops this loop and the exception reaches the caller in this stub,
        // whereas Unity's ExecuteEvents catches and logs each handler's exception and goes on to
        // the rest.
        foreach (var h in hs) if (!(h is Behaviour b) || b.isActiveAndEnabled) functor(h, eventData);
        return hs.Count > 0;
    }

    public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
    {
        for (var t = root == null ? null : root.transform; t != null; t = t.parent)
            if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
        return null;
    }

    public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
    {
        for (var t = root == null ? null : root.transform; t != null; t = t.parent)
            if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
        return null;
    }
}

// One pointer (a finger): down, moves, up at world points from the host.
internal static class PointerInput
{
    static PointerEventData s_Press;
    static GameObject s_Enter; // the hovered object

    internal static void Reset() { s_Press = null; s_Enter = null; }

    static Vector2 ToScreen(Vector2 world) => Camera.main.WorldToScreenPoint(world);
    static PointerEventData NewData(Vector2 screen) => new PointerEventData(EventSystem.current) { position = screen };

    // The topmost active, enabled Collider2D under the point: highest sortingOrder, then lowest z, then the newest.
    static GameObject Raycast(Vector2 world)
    {
        Collider2D best = null;
        int bestOrder = 0;
        float bestZ = 0f;
        foreach (var col in Physics2D.Colliders())
        {
            if (!col.OverlapPoint(world)) continue;
            var sr = col.GetComponent<SpriteRenderer>();
            int order = sr != null ? sr.sortingOrder : 0;
            float z = col.transform.position.z;
            if (best == null || order > bestOrder || (order == bestOrder && (z < bestZ || (z == bestZ && col.m_Id > best.m_Id))))
            { best = col; bestOrder = order; bestZ = z; }
        }
        return best != null ? best.gameObject : null;
    }

    internal static void Down(Vector2 world)
    {
        Engine.RunStarts();
        if (s_Press != null) Up(world);
        Vector2 screen = ToScreen(world);
        Input.MoveTo(screen);
        var d = NewData(screen);
        d.pressPosition = screen;
        d.eligibleForClick = true;
        var go = Raycast(world);
        Hover(d, go);
        d.pointerPress = ExecuteEvents.ExecuteHierarchy(go, d, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(go);
        // No initialize-potential-drag event follows in this stub, unlike Unity's touch input
        // module, which sends one to the drag handler found at press.
        d.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(go);
        s_Press = d;
    }

    internal static void Move(Vector2 world)
    {
        Engine.RunStarts();
        Vector2 screen = ToScreen(world);
        var d = s_Press ?? NewData(Input.mousePosition);
        Input.MoveTo(screen);
        d.delta = screen - d.position;
        d.position = screen;
        Hover(d, Raycast(world));
        if (s_Press == null || d.pointerDrag == null || !d.IsPointerMoving()) return;
        // The threshold is a fixed 10 pixels (100 squared) in this stub; Unity reads it from the
        // event system's pixelDragThreshold, whose default is 10. Example: pressed at (0,0) and
        // moved to (6,8) gives a squared distance of 100, so the drag begins.
        if (!d.dragging && (!d.useDragThreshold || (d.pressPosition - d.position).sqrMagnitude >= 100f))
        {
            ExecuteEvents.Execute(d.pointerDrag, d, ExecuteEvents.beginDragHandler);
            d.dragging = true;
            d.eligibleForClick = false;
        }
        if (!d.dragging) return;
        if (d.pointerPress != d.pointerDrag)
        {
            // Unity: the pressed object that is not the dragged one is released when the drag starts.
            ExecuteEvents.Execute(d.pointerPress, d, ExecuteEvents.pointerUpHandler);
            d.pointerPress = null;
        }
        ExecuteEvents.Execute(d.pointerDrag, d, ExecuteEvents.dragHandler);
    }

    internal static void Up(Vector2 world)
    {
        Engine.RunStarts();
        if (s_Press == null) { Move(world); return; }
        // Input.mousePosition follows the press, so it is at the point once any move is sent.
        if ((ToScreen(world) - s_Press.position).sqrMagnitude > 0f) Move(world);
        var d = s_Press;
        s_Press = null;
        var hit = Raycast(world);
        d.delta = new Vector2(0f, 0f);
        ExecuteEvents.Execute(d.pointerPress, d, ExecuteEvents.pointerUpHandler);
        var clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(hit);
        if (d.pointerPress != null && d.pointerPress == clickHandler && d.eligibleForClick)
            ExecuteEvents.Execute(d.pointerPress, d, ExecuteEvents.pointerClickHandler);
        // No drop event reaches the object under the finger in this stub; Unity's touch module
        // sends one up that object's hierarchy before it ends a drag.
        if (d.pointerDrag != null && d.dragging) ExecuteEvents.Execute(d.pointerDrag, d, ExecuteEvents.endDragHandler);
        d.eligibleForClick = false;
        d.pointerPress = null;
        d.dragging = false;
        d.pointerDrag = null;
        Hover(d, null); // the finger is lifted
    }

    // Unity's enter: the new chain up to the common ancestor with the old one.
    static void Hover(PointerEventData d, GameObject target)
    {
        // Only enter events are sent in this stub: objects the pointer leaves, and the whole chain
        // when the finger lifts, get no exit event, whereas Unity sends pointer exit to each of
        // them.
        if (target == null) { s_Enter = null; return; }
        if (s_Enter == target) return;
        Transform common = null;
        for (var a = s_Enter == null ? null : s_Enter.transform; a != null && common == null; a = a.parent)
            if (target.transform.IsChildOf(a)) common = a;
        s_Enter = target;
        for (var t = target.transform; t != null && t != common; t = t.parent)
            ExecuteEvents.Execute(t.gameObject, d, ExecuteEvents.pointerEnterHandler);
    }

    // Player.Click: the UI Button (a Selectable click handler) of the first active object of that name that has one.
    internal static bool Click(string name)
    {
        Engine.RunStarts();
        foreach (var g in Engine.s_Objects.ToArray())
        {
            if (g.m_Name != name || !g.activeInHierarchy) continue;
            bool found = false, clicked = false;
            foreach (var c in g.m_Components.ToArray())
            {
                if (!(c is UnityEngine.UI.Selectable s) || !(c is IPointerClickHandler h) || !s.isActiveAndEnabled) continue;
                found = true;
                if (!s.IsInteractable()) continue;
                var d = NewData(ToScreen(g.m_Transform.position));
                d.pressPosition = d.position;
                d.pointerPress = g;
                d.eligibleForClick = true;
                h.OnPointerClick(d);
                clicked = true;
            }
            if (found) return clicked;
        }
        return false;
    }
}
