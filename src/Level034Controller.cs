/*
 * Chains two drag-and-use steps into the level exit. Dragging the barrel away adds keyCover as a
 * target for the brick. Using the brick fades out the object it hit, and only after that fade is
 * the key's collider enabled. Using the key fades the chain, then the door, and completes the
 * level.
 */
using UnityEngine;
using DG.Tweening;

public class Level034Controller : MonoBehaviour 
{
	public Entity keyEntity;
	public Entity brickEntity;
	public GameObject barrel;
	public Transform keyCover;
	public SpriteRenderer openedDoor;
	public SpriteRenderer brickShadow;
	public SpriteRenderer keyShadow;
	public SpriteRenderer chain;
	public LocationController controller;

	private void Start()
	{
		keyEntity.IsGlobalCoordinatsStartPos = false;
		keyEntity.onReset.AddAction(() => { keyShadow.enabled = true; });
		keyEntity.onUse.AddAction(OnKeyUse);
		keyEntity.onBeginDrag.AddAction(() =>
		{
			keyShadow.enabled = false;
			// Each drag start overwrites the key's start position, so a failed drop sends it to
			// this fixed point instead of where it began.
			keyEntity.startPosition = new Vector3(1.54f, -0.5f, -0.007f);
			keyEntity.transform.DORotate(new Vector3(0f, 0f, -90f), 0.1f);
		});

		brickEntity.onUse.AddAction(OnBrickUse);
		brickEntity.onBeginDrag.AddAction(() => { brickShadow.enabled = false; });
		brickEntity.onReset.AddAction(() => 
		{ 
			brickShadow.enabled = true;
			AudioManager.Instance.PlaySound("PlaceStone");
		});
		barrel.GetComponent<DragBehaviours>().onComplete.AddAction(OnBarrelDrag);
	}

	private void OnBarrelDrag()
	{
		brickEntity.objects.Add(keyCover);
		barrel.GetComponent<Collider2D>().enabled = false;
	}

	private void OnKeyUse()
	{
		AudioManager.Instance.PlaySound("CutChain");
		chain.DOFade(0f, 0.9f).OnComplete(() => 
		{
			AudioManager.Instance.PlaySound("Unlock");
			openedDoor.DOFade(1f, 0.5f).OnComplete(() => { controller.CompleteLevel(true); this.enabled = false; }); 
		});
	}

	private void OnBrickUse()
	{
		AudioManager.Instance.PlaySound("IceBreak");
		brickEntity.GetUsedObject().GetComponent<SpriteRenderer>().DOFade(0f, 0.5f).OnComplete(() => 
		{
			keyEntity.GetComponent<Collider2D>().enabled = true;
		});
	}
}
