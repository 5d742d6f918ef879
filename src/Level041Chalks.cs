/*
 * One tap shows the board, then turns off this collider and script so the tap cannot fire again.
 */
using UnityEngine;

public class Level041Chalks : TapBehaviour
{
    public GameObject board;

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Tap");
        board.SetActive(true);
        enabled = false;
    }
}
