/*
 * Using the magnet mop, whose entity has IsDestroy off, hides the shadow, pulls the wrench to a
 * fixed spot, and moves and turns the mop over 0.7 seconds. The wrench's startPosition is reset to
 * where it lands, because the wrench returns there between nuts. Its collider is enabled only
 * after the mop's turn ends and the mop is hidden.
 */
using DG.Tweening;
using UnityEngine;

public class Level063MagnetMop : MonoBehaviour
{
    public SpriteRenderer shadow;
    public Entity wrench;

    Collider2D wrenchCollider;
    Entity e;

    void Start()
	{
        e = GetComponent<Entity>();
        e.IsDestroy = false;
        e.onUse.AddAction(OnUse);
        wrenchCollider = wrench.GetComponent<Collider2D>();
    }

    void OnUse ()
    {
        shadow.enabled = false;
        wrench.transform.DOMove(new Vector3(0f, -1.5f, -0.01f), 0.7f).OnComplete(()=> 
        {
            wrench.startPosition = wrench.transform.position;
        });
        transform.DOMove(new Vector3(0.55f, -1.45f, -0.07f), 0.7f);
        transform.DORotate(new Vector3(0f, 0f, 60f), 0.7f).OnComplete(()=> 
        {
            wrenchCollider.enabled = true;
            gameObject.SetActive(false);
        });
    }
}
