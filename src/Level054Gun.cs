/*
 * Using the gun plays a one-shot sequence. It tweens to a firing pose and flashes the fire sprite
 * before fading the gun out. At the same time a sensor explosion hides the sensor and lights the
 * indicator, and then the opened doors appear and the level completes. Dragging tilts the gun to
 * the same -65 degree angle the shot uses, and a reset returns it to zero.
 */
using DG.Tweening;
using UnityEngine;

public class Level054Gun : MonoBehaviour
{

	public SpriteRenderer sensorExplosion;
	public SpriteRenderer fire;
	public SpriteRenderer openedDoors;
	public SpriteRenderer indicatorLight;
	public GameObject sensor;
	public LocationController controller;

	private Collider2D gunCollider;
	private SpriteRenderer gunSprite;

	private void Start()
	{
		gunSprite = GetComponent<SpriteRenderer>();
		gunCollider = GetComponent<Collider2D>();

		Entity entity = GetComponent<Entity>();
		entity.IsDestroy = false;
		entity.minDistanceToUse = 1.5f;
		entity.onUse.AddAction(Shot);

		entity.onBeginDrag.AddAction(() =>
		{
			transform.eulerAngles = new Vector3(0f, 0f, -65f);
		});

		entity.onReset.AddAction(() =>
		{
			transform.eulerAngles = new Vector3(0f, 0f, 0f);
		});
	}

	private void Shot()
	{
		// Nothing in this class turns the collider back on, so the gun can fire only once.
		gunCollider.enabled = false;

		transform.DOMove(new Vector3(1.2f, 0.2f, -0.015f), 0.7f);
		transform.DORotate(new Vector3(0f, 0f, -65f), 0.7f).OnComplete(() =>
		{
			AudioManager.Instance.PlaySound("Shotgun", 1);

			fire.DOFade(1, 0.1f).OnComplete(() =>
			{
				fire.DOFade(0, 0.1f).OnComplete(() =>
				{
					gunSprite.DOFade(0f, 1f);
				});
			});

			sensorExplosion.DOFade(1, 0.1f).OnComplete(() =>
			{
				sensor.SetActive(false);
				
				indicatorLight.enabled = true;

				// The explosion fades out only after a 2 second delay. The gun object is
				// deactivated in the same callback, while the door fade runs on openedDoors and
				// ends by completing the level.
				sensorExplosion.DOFade(0, 0.1f).SetDelay(2f).OnComplete(() =>
				{
					AudioManager.Instance.PlaySound("Unlock");
					openedDoors.DOFade(1, 0.5f).OnComplete(() =>
					{
						controller.CompleteLevel();
					});

					gameObject.SetActive(false);
					enabled = false;
				});
			});
		});

	}
}
