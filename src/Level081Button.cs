/*
 * One tap opens the board and turns off this button's collider and component, so the button works
 * only once.
 */
using UnityEngine;

public class Level081Button: TapBehaviour
{
    public GameObject board;

    private Collider2D btnCollider;

    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap", 1f);

        btnCollider.enabled = false;
        board.SetActive(true);
        enabled = false;
    }


}
