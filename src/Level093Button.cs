/*
 * The button that opens the letter board: a tap shows the board and disables the button's
 * collider. The board's tap enables it again through ActivateCollider. Deactivate turns it off for
 * good once the puzzle is solved.
 */
using DG.Tweening;
using UnityEngine;

public class Level093Button : TapBehaviour
{    
    public GameObject board;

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
        enabled = false;
    }
     
}
