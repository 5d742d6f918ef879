/*
 * A single tap shows the board, plays a tap sound and disables the button.
 */
using UnityEngine;

public class Level089Button : TapBehaviour
{
    public GameObject board;
    
    private Collider2D btnCollider;
    
    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        btnCollider.enabled = false;
        AudioManager.Instance.PlaySound("Tap");
        board.SetActive(true);
        enabled = false;
    }


}
