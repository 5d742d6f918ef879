/*
 * A tap closes the fan for closeDelay seconds: the closed sprite fades in, the collider turns off,
 * and a coroutine later reopens the fan and restores the collider. The door opens only if every
 * fan is closed at the same moment.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class Level029Fan : TapBehaviour {
    public Level029Controller controller;

    public SpriteRenderer closed;
    public SpriteRenderer open;

    public float closeDelay;
    public bool isClosed;

    public override void OnTap(Vector2 tapPosition) {
        // isClosed is set before CheckFans runs, so this fan already counts as closed.
        isClosed = true;
        StartCoroutine(OpenFan());

        controller.CheckFans();

        GetComponent<Collider2D>().enabled = false;

        AudioManager.Instance.PlaySound("PaperShort");
        closed.DOFade(1f, 0.3f);
        open.DOFade(0f, 0.3f);
    }

    private IEnumerator OpenFan() {
        yield return new WaitForSeconds(closeDelay);

        isClosed = false;
        AudioManager.Instance.PlaySound("PaperShort");
        closed.DOFade(0f, 0.3f);
        open.DOFade(1f, 0.3f);
        this.GetComponent<Collider2D>().enabled = true;
    }

    public void Deactivate() {
        StopCoroutine(OpenFan());

        GetComponent<Collider2D>().enabled = false;
        gameObject.SetActive(false);
        enabled = false;
    }
}
