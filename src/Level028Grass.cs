/*
 * A tap shows the key object and plays a magic sound, then turns off this grass's collider, game
 * object and component.
 */
using UnityEngine;

public class Level028Grass : TapBehaviour {
    public GameObject key;

    public override void OnTap(Vector2 tapPosition) {
        key.SetActive(true);
        AudioManager.Instance.PlaySound("Magic");

        Deactivate();
    }

    private void Deactivate() {
        GetComponent<Collider2D>().enabled = false;
        gameObject.SetActive(false);
        enabled = false;
    }
}
