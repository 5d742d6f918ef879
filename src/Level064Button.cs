/*
 * Tapping the button opens the cells window through the controller and disables the button's
 * collider.
 */
using UnityEngine;

public class Level064Button : TapBehaviour
{
    public Level064CellsController controller;

    public override void OnTap(Vector2 tapPosition)
    {
        controller.SwitchWindow(true);
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("MenuClick");
    }
}
