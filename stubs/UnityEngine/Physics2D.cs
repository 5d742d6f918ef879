// A plain stand-in for part of the Unity engine (2D colliders, Rigidbody2D, collision messages), written for this project.
// Bodies move by their velocities; overlaps are found with rotation and scale ignored; there is no collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public enum RigidbodyType2D { Dynamic = 0, Static = 2 }
public enum ForceMode2D { Force = 0 }

public class Collider2D : Behaviour
{
    public Vector2 offset;
    public bool isTrigger;

    public Rigidbody2D attachedRigidbody => m_GameObject.GetComponentInParent<Rigidbody2D>(true);
    internal Vector2 Center { get { var p = transform.position; return new Vector2(p.x + offset.x, p.y + offset.y); } }
    internal virtual Vector2 Extents => new Vector2(0f, 0f);
    public virtual bool OverlapPoint(Vector2 point) => false;
}

public class BoxCollider2D : Collider2D
{
    public Vector2 size = new Vector2(1f, 1f);
    internal override Vector2 Extents => new Vector2(Math.Abs(size.x) / 2f, Math.Abs(size.y) / 2f);
    public override bool OverlapPoint(Vector2 p) { var c = Center; var e = Extents; return Math.Abs(p.x - c.x) <= e.x && Math.Abs(p.y - c.y) <= e.y; }
}

public class CircleCollider2D : Collider2D
{
    public float radius = 0.5f;
    internal override Vector2 Extents => new Vector2(radius, radius);
    public override bool OverlapPoint(Vector2 p) { var c = Center; float dx = p.x - c.x, dy = p.y - c.y; return dx * dx + dy * dy <= radius * radius; }
}

public sealed class Rigidbody2D : Component
{
    RigidbodyType2D m_BodyType;
    public Vector2 velocity;
    public float angularVelocity;
    public float mass = 1f;
    public bool simulated = true, freezeRotation;

    // Static bodies stand still: switching to Static stops the body.
    public RigidbodyType2D bodyType
    {
        get => m_BodyType;
        set { m_BodyType = value; if (value == RigidbodyType2D.Static) { velocity = new Vector2(0f, 0f); angularVelocity = 0f; } }
    }

    // Impulse-like: the force divided by the mass is added to the velocity at once.
    public void AddForce(Vector2 force) => AddForce(force, ForceMode2D.Force);
    public void AddForce(Vector2 force, ForceMode2D mode)
    {
        if (m_BodyType != RigidbodyType2D.Dynamic) return;
        float m = mass > 0f ? mass : 1f;
        velocity = new Vector2(velocity.x + force.x / m, velocity.y + force.y / m);
    }
    public void AddTorque(float torque) => AddTorque(torque, ForceMode2D.Force);
    /// <summary>
    /// Torque goes straight into angularVelocity, with no division by inertia and no time step,
    /// unlike Unity, where ForceMode2D.Force torque is applied over the physics step according to
    /// the body's inertia.
    /// </summary>
    public void AddTorque(float torque, ForceMode2D mode) { if (m_BodyType == RigidbodyType2D.Dynamic && !freezeRotation) angularVelocity += torque; }
}

// Only as OnCollisionEnter2D's argument.
public class Collision2D { }

public static class Physics2D
{
    internal static HashSet<(int, int)> s_Contacts = new HashSet<(int, int)>();

    // The enabled colliders of the scene's active objects (also the pointer's raycast targets).
    internal static List<Collider2D> Colliders() => Engine.Active<Collider2D>().Where(c => c.enabled).ToList();

    static bool Moving(Rigidbody2D rb) => (object)rb != null && rb.simulated && rb.bodyType != RigidbodyType2D.Static;

    // One physics step: integrate velocities, then send OnCollisionEnter2D for new overlaps of a moving body.
    internal static void Step(float dt)
    {
        var bodies = Engine.Active<Rigidbody2D>().Where(Moving).ToList();
        foreach (var rb in bodies)
        {
            var t = rb.transform;
            if (rb.velocity.x != 0f || rb.velocity.y != 0f) { var p = t.position; t.position = new Vector3(p.x + rb.velocity.x * dt, p.y + rb.velocity.y * dt, p.z); }
            if (rb.angularVelocity != 0f && !rb.freezeRotation) { var e = t.eulerAngles; t.eulerAngles = new Vector3(e.x, e.y, e.z + rb.angularVelocity * dt); }
        }
        if (bodies.Count == 0 && s_Contacts.Count == 0) return;
        var cols = Colliders();
        var rbs = cols.ConvertAll(c => c.attachedRigidbody);
        var now = new HashSet<(int, int)>();
        var hits = new List<(Collider2D, Collider2D)>();
        for (int i = 0; i < cols.Count; i++)
        {
            if (!Moving(rbs[i])) continue;
            for (int j = 0; j < cols.Count; j++)
            {
                if (ReferenceEquals(rbs[i], rbs[j]) || !Overlap(cols[i], cols[j])) continue;
                int a = cols[i].m_Id, b = cols[j].m_Id;
                var key = a < b ? (a, b) : (b, a);
                if (now.Add(key) && !s_Contacts.Contains(key)) hits.Add((cols[i], cols[j]));
            }
        }
        s_Contacts = now;
        // Only newly entered contacts raise messages here: no OnCollisionStay2D, OnCollisionExit2D
        // or their trigger counterparts are sent, unlike Unity.
        foreach (var (a, b) in hits) { Send(a, b); Send(b, a); }
    }

    static bool Overlap(Collider2D a, Collider2D b)
    {
        Vector2 ca = a.Center, cb = b.Center, ea = a.Extents, eb = b.Extents;
        if (a is CircleCollider2D && b is CircleCollider2D)
        {
            float dx = ca.x - cb.x, dy = ca.y - cb.y, r = ea.x + eb.x;
            return dx * dx + dy * dy < r * r;
        }
        if (a is CircleCollider2D || b is CircleCollider2D)
        {
            if (a is CircleCollider2D) { (ca, cb) = (cb, ca); (ea, eb) = (eb, ea); }
            float px = Math.Max(ca.x - ea.x, Math.Min(cb.x, ca.x + ea.x)), py = Math.Max(ca.y - ea.y, Math.Min(cb.y, ca.y + ea.y));
            float dx = cb.x - px, dy = cb.y - py;
            return dx * dx + dy * dy < eb.x * eb.x;
        }
        if (!(a is BoxCollider2D) || !(b is BoxCollider2D)) return false;
        return Math.Abs(ca.x - cb.x) < ea.x + eb.x && Math.Abs(ca.y - cb.y) < ea.y + eb.y;
    }

    // To every MonoBehaviour (enabled or not, as Unity does) on the collider's object and its body's object.
    static void Send(Collider2D self, Collider2D other)
    {
        bool trigger = self.isTrigger || other.isTrigger;
        var mine = self.attachedRigidbody;
        var data = new Collision2D();
        var targets = new List<GameObject> { self.m_GameObject };
        if ((object)mine != null && mine.m_GameObject != self.m_GameObject) targets.Add(mine.m_GameObject);
        foreach (var g in targets)
        {
            if (!g.m_InScene || !g.activeInHierarchy) continue;
            foreach (var c in g.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed)
                    Engine.Call(mb, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? (object)other : data, true);
        }
    }
}
