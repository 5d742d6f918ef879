/*
 * Holding a pointer on a shadow fades the shadow out while a black silhouette fades in. Releasing
 * restores both and the idle animation. ShowSilhouette, called on victory, fades to a half-visible
 * silhouette.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level040Shadow : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    float alpha;
    bool isPressed = false;
    float speed = 0.01f;
    float counter = 100;

    public SpriteRenderer shadow;
    public SpriteRenderer silhouette;
    public Animator anim;

    public void OnPointerDown(PointerEventData eventData)
    {
        anim.enabled = false;
        isPressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        anim.enabled = true;

        isPressed = false;
        // Release resets counter to 100, so the next press starts again from a full shadow.
        shadow.color = new Color(1, 1, 1, 1);
        silhouette.color = new Color(0, 0, 0, 0);
        counter = 100;
    }

    public void Deactivate()
    {
        GetComponent<Collider2D>().enabled = false;
        enabled = false;
    }

    void FixedUpdate()
    {
        if (isPressed) {
            // Counter drops 0.5 each fixed step from 100. After 100 steps it is 50, alpha is 0.5
            // and the silhouette alpha is 0.5, and from then on the silhouette stops updating. The
            // shadow keeps fading and reaches 0 after 200 steps.
            counter -= 0.5f;
            alpha = counter * speed;
            shadow.color = new Color(1, 1, 1, alpha);
            if (silhouette.color.a < 0.5f) {
                silhouette.color = new Color(0, 0, 0, 1 - alpha);
            }
        }
    }

    public void ShowSilhouette()
    {
        anim.enabled = false;
        shadow.DOFade(0f, 0.5f);
        silhouette.DOFade(0.5f, 0.5f);
    }
}
