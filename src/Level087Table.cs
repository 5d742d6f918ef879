/*
 * A single tap on the table shows the board and turns off the table's collider and component.
 */
using UnityEngine;

public class Level087Table : TapBehaviour
{
    public GameObject board;
    
    private Collider2D tableCollider;

    private void Start()
    {
        tableCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        board.SetActive(true);
        AudioManager.Instance.PlaySound("MenuClick");
        tableCollider.enabled = false;
        enabled = false;
    }
}
