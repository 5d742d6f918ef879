/*
 * Handles an oil can. The shadow hides while the can is dragged and comes back on reset. Using the
 * can deactivates the object it was used on and adds the door lock as a key target.
 */
using UnityEngine;

public class Level086Oil : MonoBehaviour
{
    public Entity key;
    public Transform doorLock;
    public SpriteRenderer shadow;

    private Entity oilEntity;

    private void Start()
    {
        oilEntity = GetComponent<Entity>();
        oilEntity.onBeginDrag.AddAction(() => shadow.enabled = false);
        oilEntity.onReset.AddAction(() => shadow.enabled = true);
        oilEntity.onUse.AddAction(Lubricate);
    }

    private void Lubricate()
    {
        AudioManager.Instance.PlaySound("Water");
        // The object that the oil was applied to is switched off.
        oilEntity.GetUsedObject().gameObject.SetActive(false);
        // The key gains the door lock as a valid target only after oiling.
        key.objects.Add(doorLock);
    }
}
