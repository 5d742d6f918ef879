/*
 * A keypad button. A tap covers it and sends its value to the controller. The controller later
 * reopens it through Activate, or shuts it down for good through Deactivate.
 */
using UnityEngine;

public class Level075Button : TapBehaviour
{

    public string value;

    public SpriteRenderer cover;

    public Level075ButtonsController controller;

    private Collider2D btnCollider;

    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // The collider is turned off before the value is sent, so the same button cannot enter its
        // value twice until Activate reopens it.
        btnCollider.enabled = false;
        cover.enabled = true;
        AudioManager.Instance.PlaySound("Beep");
        controller.PutValue(value);
    }

    internal void Activate()
    {
        btnCollider.enabled = true;
        cover.enabled = false;
    }

    internal void Deactivate()
    {
        btnCollider.enabled = false;
        enabled = false;
    }
}
