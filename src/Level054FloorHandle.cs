/*
 * Each use of this floor handle snaps it to a fixed pose, drops it to y -0.9, reveals the next box
 * in boxes and tweens it back to its start position and angle. After the third use it adds gun to
 * the cartridge entity's objects and disables itself, leaving its collider off.
 */
using DG.Tweening;
using UnityEngine;

public class Level054FloorHandle : MonoBehaviour
{

	public GameObject[] boxes;
	public Entity cartridge;
	public Transform gun;
	private int hits;
	private Entity entity;
	private Vector3 startPos;
	private Vector3 startAngle;
	private Collider2D handleCollider;

	private void Start()
	{
		handleCollider = GetComponent<Collider2D>();
		startPos = transform.position;
		startAngle = transform.eulerAngles;

		entity = GetComponent<Entity>();
		entity.IsDestroy = false;
		entity.minDistanceToUse = 1;
		entity.onUse.AddAction(HitBox);
	}

	private void HitBox()
	{
		// The collider stays off while the drop plays, so another use cannot start before hits has
		// been updated.
		handleCollider.enabled = false;

		transform.position = new Vector3(0f, -0.4f, -0.05f);
		transform.eulerAngles = new Vector3(0f, 0f, 8f);

		transform.DOMoveY(-0.9f, 0.4f).OnComplete(() =>
		{

			AudioManager.Instance.PlaySound("BreakWood");
			// hits is used as the index before it is incremented, so uses one to three show
			// boxes[0] to boxes[2].
			boxes[hits].SetActive(true);

			hits++;

			transform.DOMove(startPos, 0.5f);
			transform.DORotate(startAngle, 0.5f);

			if (hits < 3)
			{
				handleCollider.enabled = true;
			}
			else
			{
				cartridge.objects.Add(gun);
				enabled = false;
			}
		});
	}
}
