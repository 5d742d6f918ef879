/*
 * Using the forceps swaps the oil card for the forceps card, slides the forceps to a fixed point
 * over 0.5 seconds, then reveals the table card and hides the forceps.
 */
using DG.Tweening;
using UnityEngine;

public class Level085Forceps : MonoBehaviour
{
    public GameObject forcepsCard;
    public GameObject tablecard;

    public GameObject oilCard;

    private Entity forcepsEntity;
    private Collider2D forcepsCollider;

    private void Start()
    {
        forcepsCollider = GetComponent<Collider2D>();

        forcepsEntity = GetComponent<Entity>();
        forcepsEntity.IsDestroy = false;
        forcepsEntity.minDistanceToUse = 0.75f;

        forcepsEntity.onUse.AddAction(MoveCard);

    }

    private void MoveCard()
    {
        // Disabled first so the forceps cannot be used again while moving.
        forcepsCollider.enabled = false;

        forcepsCard.SetActive(true);
        oilCard.SetActive(false);

        // Snaps to the start position so the tween always begins from the same spot.
        transform.position = new Vector3(0.98f, -0.8f, -0.04f);

        transform.DOMove(new Vector3(1.45f, 0.885f, -0.04f), 0.5f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("Magic", 1f);

            tablecard.SetActive(true);

            gameObject.SetActive(false);
            enabled = false;
        });
    }
}
