/*
 * Swaps two paired objects on each tap: the one shown has its sprite and collider disabled, the
 * other has both enabled, and a paper sound plays. isHide tracks which side is up and starts with
 * hide shown.
 */
using UnityEngine;

public class Level027Instruction : TapBehaviour {
    public GameObject hide;
    public GameObject open;

    private bool isHide = true;

    public override void OnTap(Vector2 tapPosition) {
        if (isHide) {
            hide.GetComponent<SpriteRenderer>().enabled = false;
            hide.GetComponent<Collider2D>().enabled = false;

            open.GetComponent<SpriteRenderer>().enabled = true;
            open.GetComponent<Collider2D>().enabled = true;
        }
        else {
            hide.GetComponent<SpriteRenderer>().enabled = true;
            hide.GetComponent<Collider2D>().enabled = true;

            open.GetComponent<SpriteRenderer>().enabled = false;
            open.GetComponent<Collider2D>().enabled = false;
        }

        isHide = !isHide;

        AudioManager.Instance.PlaySound("Paper");
    }

    /// <summary>
    /// Leaves the hide sprite visible but turns off both colliders, then disables this component.
    /// </summary>
    public void Deactivate() {
        hide.GetComponent<SpriteRenderer>().enabled = true;
        hide.GetComponent<Collider2D>().enabled = false;

        open.GetComponent<SpriteRenderer>().enabled = false;
        open.GetComponent<Collider2D>().enabled = false;

        this.enabled = false;
    }
}
