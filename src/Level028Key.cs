/*
 * Two keys point at each other; using either one fades out its first target object and marks its
 * partner as used.
 */
using DG.Tweening;
using UnityEngine;

public class Level028Key : MonoBehaviour {
    public Level028Key otherKey;

    public GameObject valve;
    public bool isOtherKeyUsed;

    void Start() {
        GetComponent<Entity>().onUse.AddAction(OnKeyUse);
    }

    private void OnKeyUse() {
        AudioManager.Instance.PlaySound("Unlock");

        GetComponent<Entity>().objects[0].GetComponent<SpriteRenderer>().DOFade(0f, 0.5f);

        otherKey.isOtherKeyUsed = true;

        // Only the key used second finds its own flag set, so only that key enables the valve's
        // collider and deactivates itself.
        if(isOtherKeyUsed) {
            valve.GetComponent<Collider2D>().enabled = true;
            Deactivate();
        }
    }

    private void Deactivate() {
        GetComponent<Collider2D>().enabled = false;

        gameObject.SetActive(false);
        enabled = false;
    }
}
