/*
 * Tapping the shadow closes the puzzle window and re-enables the button's collider so the button
 * can be tapped again.
 */
using UnityEngine;

public class Level064Shadow : TapBehaviour
{
    public Level064Button button;

    public override void OnTap(Vector2 tapPosition)
    {
        button.controller.SwitchWindow(false);
        button.GetComponent<Collider2D>().enabled = true;
    }
}
