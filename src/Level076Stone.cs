/*
 * A draggable stone whose shadow hides while it is dragged and comes back on reset. Using the
 * stone on the glass hides the glass and turns on the skeleton collider.
 */
using UnityEngine;

public class Level076Stone : MonoBehaviour
{
    public Collider2D skeleton;

    public SpriteRenderer shadow;

    private Entity stoneEntity;

    void Start()
    {
        stoneEntity = GetComponent<Entity>();

		stoneEntity.onBeginDrag.AddAction(() =>
		{ 
			shadow.enabled = false;
		});

		stoneEntity.onReset.AddAction(() => 
		{ 
			shadow.enabled = true;
		});

		stoneEntity.onUse.AddAction(BreakGlass); 
    }

    void BreakGlass()
    {
        AudioManager.Instance.PlaySound("GlassBreak");
        // GetUsedObject gives the target the stone was used on, and that target is the object that
        // gets hidden.
        stoneEntity.GetUsedObject().gameObject.SetActive(false);

        skeleton.enabled = true;
        enabled = true;
    }
}
