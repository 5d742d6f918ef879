/*
 * Tapping sends this button's value to the controller after a short shake, with the collider off
 * during the shake so repeat taps are ignored.
 */
using UnityEngine;
using DG.Tweening;

public class Level100Button : TapBehaviour
{
	public string value;
	public Level100Controller controller;

	private Collider2D btnCollider;
	private bool isActive = true;

	private void Start()
	{
		btnCollider = GetComponent<Collider2D>();
	}

    public override void OnTap(Vector2 tapPosition)
    {
		btnCollider.enabled = false;
		AudioManager.Instance.PlaySound("Tap");
		transform.DOShakeScale(0.1f, new Vector3(0.15f, 0.15f, 0), 10, 90).OnComplete(() =>
        {
            // Skips re-enabling when Deactivate ran during the shake; the value is still passed
            // on.
            if (isActive)
            {
				btnCollider.enabled = true;
            }

            controller.PutValue(value);    
        });
    }

	public void Deactivate()
	{
		isActive = false;
		btnCollider.enabled = false;
		this.enabled = false;
	}
}
