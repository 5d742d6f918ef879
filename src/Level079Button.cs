/*
 * A tap shows the puzzle board, plays a tap sound, and hides and disables this button for good.
 */
using UnityEngine;

public class Level079Button : TapBehaviour
{
    public GameObject board;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        board.SetActive(true);
        gameObject.SetActive(false);
        enabled = false;
    }
}
