/*
 * The button that opens the board: a tap shows the board and disables the button's own collider.
 * The board's tap calls ActivateCollider so the board can be opened again. Deactivate turns off
 * the collider and cover and slides the button to x -3.25.
 */
using DG.Tweening;
using UnityEngine;

public class Level092Button : TapBehaviour
{    
    public GameObject board;

    public SpriteRenderer cover;

    Collider2D btnCollider;

    // Start is called before the first frame update
    void Start()
    {        
        btnCollider = GetComponent<Collider2D>();
    }

    

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        board.SetActive(true);
        btnCollider.enabled = false;
    }

    public void ActivateCollider() {
        btnCollider.enabled = true;
    }

    public void Deactivate() {
        btnCollider.enabled = false;
        cover.enabled = false;
        transform.DOMoveX(-3.25f, 1.5f);
        enabled = false;
    }
     
}
