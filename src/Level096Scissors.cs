/*
 * Scissors whose use plays a chained cut. They move and rotate to the finish pose, then rotate the
 * blade, then open the bag, play the smoke, and fade in the flour and the smoke sprite. Only when
 * the smoke sprite's fade ends is the smoke collider enabled, so it can be scrubbed. Start sets
 * the entity's IsDestroy to false and minDistanceToUse to 0.75 before subscribing Cut.
 */
using UnityEngine;
using DG.Tweening;

public class Level096Scissors : MonoBehaviour
{
    public Transform scissorsFinishPos;
    public Transform scissorsBlade;
    public Collider2D smokeCollider;
    public SpriteRenderer Flour;
    public SpriteRenderer SmokeSprite;
    public SpriteRenderer openBag;
    public ParticleSystem smoke;

    private Entity scissorsEntity;
    private Collider2D scissorsCollider;

    private void Start()
    {
        scissorsCollider = GetComponent<Collider2D>();
        scissorsEntity = GetComponent<Entity>();
        scissorsEntity.IsDestroy = false;
        scissorsEntity.minDistanceToUse = 0.75f;
        scissorsEntity.onUse.AddAction(Cut);
    }

    private void Cut()
    {
        // Turning the collider off first stops the scissors being used again during the animation.
        scissorsCollider.enabled = false;
        transform.DOMove(scissorsFinishPos.position, 0.3f);
        // Only the rotate tween carries the callback. Both tweens last 0.3 s, so they end
        // together.
        transform.DORotate(scissorsFinishPos.eulerAngles, 0.3f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("Scissors");
            scissorsBlade.DORotate(new Vector3(0f, 0f, -12f), 0.3f).OnComplete(() =>
            {
                openBag.DOFade(1f, 0.3f);
                smoke.Play();
                Flour.DOFade(1f, 0.3f);
                SmokeSprite.DOFade(0.75f, 0.3f).OnComplete(() =>
                {
                    smokeCollider.enabled = true;
                });
                gameObject.SetActive(false);
                enabled = false;
            });
        });
    }
}
