/*
 * Using the wrench on a nut snaps it onto that nut, 0.01 lower on z and at 85 degrees, and turns
 * it back to 0 over 0.6 seconds. The nut is then hidden and removed from the entity's objects. The
 * collider stays off during the turn. After the fourth nut the cover is hidden, the key is shown
 * and the wrench is hidden. Otherwise the wrench glides back to startPosition and takes input
 * again.
 */
using DG.Tweening;
using UnityEngine;

public class Level063Wrench : MonoBehaviour
{
    public GameObject cover;
    public GameObject key;

    Collider2D wrenchCollider;
    Entity wrenchEntity;

    int untightenedNuts = 0;

	void Start()
	{
        wrenchEntity = GetComponent<Entity>();
        wrenchEntity.IsDestroy = false;
        wrenchEntity.onUse.AddAction(Unscrew);
        wrenchCollider = GetComponent<Collider2D>();
    }

    void Unscrew ()
    {
        wrenchCollider.enabled = false;
        Vector3 pos = wrenchEntity.GetUsedObject().position;
        transform.position = new Vector3(pos.x, pos.y, pos.z - 0.01f);
        transform.eulerAngles = new Vector3(0f, 0f, 85f);
        transform.DORotate(new Vector3(0f, 0f, 0f), 0.6f).OnComplete(()=> 
        {
            wrenchEntity.GetUsedObject().gameObject.SetActive(false);
            wrenchEntity.objects.Remove(wrenchEntity.GetUsedObject());
            untightenedNuts++;
            if (untightenedNuts == 4)
            {
                cover.SetActive(false);
                key.SetActive(true);
                gameObject.SetActive(false);
                enabled = false;
            }
            else
            {
                transform.DOMove(wrenchEntity.startPosition, 0.7f).OnComplete(()=> 
                {
                    wrenchCollider.enabled = true;
                });
            }
        });
        AudioManager.Instance.PlaySound("Valve");
    }
}
