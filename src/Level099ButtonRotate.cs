/*
 * Tapping pulses the scale down to 0.9 and back, then rotates the element last assigned here,
 * which an element sets when pressed.
 */
using UnityEngine;
using DG.Tweening;

public class Level099ButtonRotate : TapBehaviour
{
    public Level099Element element;

	private Collider2D btnCollider;

	private void Start()
	{
		btnCollider = GetComponent<Collider2D>();
	}

    public override void OnTap(Vector2 tapPosition)
    {
        transform.DOScale(0.9f, 0.1f).OnComplete(() => { transform.DOScale(1, 0.1f); });
        
        if (element != null)
        {
            element.Rotate();
        }
    }

	public void Deactivate()
	{
		btnCollider.enabled = false;
		this.enabled = false;
	}
}
