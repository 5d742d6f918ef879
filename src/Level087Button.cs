/*
 * Works as a hold-to-push button for the ball. Pressing applies force once, lights the button and
 * plays a tap. Releasing stops the ball dead and dims the light.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level087Button : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Rigidbody2D ball;
    public Vector2 force;

    private SpriteRenderer btnLight;
    private Collider2D btnCollider;

    private void Start()
    {
        btnLight = GetComponent<SpriteRenderer>();
        btnCollider = GetComponent<Collider2D>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // AddForce is called once per press, not every frame while the button is held.
        ball.AddForce(force);
        btnLight.DOFade(1, 0.15f);
        AudioManager.Instance.PlaySound("Tap");
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Setting velocity to zero means the ball moves only while the button is held down.
        ball.velocity = new Vector2(0, 0);
        btnLight.DOFade(0, 0.15f);
    }

    /// <summary>
    /// Called by the finish when the ball arrives, so no button responds after that.
    /// </summary>
    public void Deactivate()
    {
        btnCollider.enabled = false;
        enabled = false;
    }
}
