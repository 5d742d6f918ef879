/*
 * Using the rolling pin swings it to a fixed world position in two rotation steps, then hides the
 * used object, plays a breaking sound and reveals the key and watermelon.
 */
using DG.Tweening;
using UnityEngine;

public class Level083Rolling : MonoBehaviour
{
    public GameObject key;
    public GameObject watermelon;

    private Entity rollerEntity;

    private Collider2D rollerCollider;


    private void Start()
    {
        rollerCollider = GetComponent<Collider2D>();

        rollerEntity = GetComponent<Entity>();
        rollerEntity.IsDestroy = false;
        rollerEntity.minDistanceToUse = 1.25f;
        rollerEntity.onUse.AddAction(BreakWatermelon);

    }

    private void BreakWatermelon()
    {
        // The collider goes off first so the pin cannot be used twice during the 0.6 seconds of
        // animation.
        rollerCollider.enabled = false;

        transform.DOMove(new Vector3(-1.24f, 0.83f, -0.03f), 0.3f);

        transform.DORotate(new Vector3(0, 0, -155), 0.3f).OnComplete(() =>
        {
            transform.DORotate(new Vector3(0, 0, -105), 0.3f).OnComplete(() =>
            {
                // Runs only after the second rotation, from -155 to -105 degrees about z,
                // finishes.
                rollerEntity.GetUsedObject().gameObject.SetActive(false);

                AudioManager.Instance.PlaySound("BreakWood", 1f);

                key.SetActive(true);
                watermelon.SetActive(true);

                gameObject.SetActive(false);
                enabled = false;
            });
        });
    }
}
