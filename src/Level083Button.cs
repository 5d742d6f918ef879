/*
 * One tap opens the puzzle board and disables the rolling collider and this button;
 * Level083Controller.Complete turns rolling back on.
 */
using UnityEngine;


public class Level083Button : TapBehaviour
{
    public GameObject board;
    public Collider2D rolling;

    private Collider2D btnCollider;

    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap", 1f);

        board.SetActive(true);
        rolling.enabled = false;
        btnCollider.enabled = false;
        enabled = false;
    }
}
