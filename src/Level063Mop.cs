/*
 * Tapping the mop lifts and tilts it over half a second. Once lifted, it is added to the magnet
 * entity's objects, its collider is turned off and its own Entity is enabled.
 */
using DG.Tweening;
using UnityEngine;

public class Level063Mop : TapBehaviour
{
    public GameObject magnetMop;
    public Entity magnet;

    Collider2D mopCollider;
    Entity e;

	void Start()
	{
        mopCollider = GetComponent<Collider2D>();
        e = GetComponent<Entity>();
        // The magnet used on the lifted mop makes the magnet-mop.
        magnet.onUse.AddAction(() =>
        {
            magnetMop.SetActive(true);
            gameObject.SetActive(false);
        });
	}

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        transform.DOMove(new Vector3(0, 0.45f, -0.03f), 0.5f).OnComplete(()=> 
        {
            // Because this runs in the tween callback, the magnet's objects gain the mop only
            // after the lift has finished.
            magnet.objects.Add(transform);
            mopCollider.enabled = false;
            e.enabled = true;
        });
        transform.DORotate(new Vector3(0f, 0f, 18f), 0.5f);
    }
}
