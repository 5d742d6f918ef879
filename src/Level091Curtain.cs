/*
 * Tapping the curtain disables its collider and slides it to x -2.85 over half a second. Only
 * after that slide ends is the foot's collider enabled.
 */
using DG.Tweening;
using UnityEngine;

public class Level091Curtain : TapBehaviour
{
    public Collider2D foot;

    Collider2D curtainCollider;
    // Start is called before the first frame update
    void Start()
    {
        curtainCollider = GetComponent<Collider2D>();
    }
    

    public override void OnTap(Vector2 tapPosition)
    {
        curtainCollider.enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        transform.DOMoveX(-2.85f, 0.5f).OnComplete(() => {
            foot.enabled = true;
            enabled = false;
        });

        
    }
}
