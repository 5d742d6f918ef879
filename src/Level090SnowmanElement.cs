/*
 * A snowman piece that works in two stages. The knife calls Activate after a cut: the piece moves
 * and turns into its active pose, then enables its collider and records that pose as the entity's
 * start position. Using the piece counts it on the snowman, shows the object it was used on, and
 * enables each entity in nextElements.
 */
using DG.Tweening;
using UnityEngine;

public class Level090SnowmanElement : MonoBehaviour
{
    public Level090Snowman snowman;

    public Entity[] nextElements;

    public Vector3 activePos;
    public Vector3 activeAngle;

    Entity elementEntity;

    Collider2D elementCollider;
    // Start is called before the first frame update
    void Start()
    {        
        elementEntity = GetComponent<Entity>();
        elementEntity.onUse.AddAction(ActivateElement);

        elementEntity.minDistanceToUse = 1f;

        elementCollider = GetComponent<Collider2D>();
    }

    public void Activate()
    {
        transform.DORotate(activeAngle, 0.5f);
        transform.DOMove(activePos, 0.5f).OnComplete(() => {
            elementCollider.enabled = true;
            elementEntity.startPosition = transform.position;
        });
    }

    void ActivateElement()
    {
        AudioManager.Instance.PlaySound("Magic");
        snowman.addPart();
        elementEntity.GetUsedObject().gameObject.SetActive(true);
        for (int i = 0; i < nextElements.Length; i++)
        {
            nextElements[i].enabled = true;
        }
        enabled = false;

    }
}
