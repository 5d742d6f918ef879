/*
 * A one-shot switch that is tappable only after ActivateSwitch sets isActive. ActivateCollider
 * turns the collider on only while isActive holds, so the board and button can toggle it without
 * unlocking it early. Tapping clears isActive, flips the arm, lights startLight and enables every
 * listed collider. Later ActivateCollider(true) calls then leave the switch off.
 */
using UnityEngine;
using DG.Tweening;

public class Level094Switch : TapBehaviour
{
    public bool isActive = false;
    public Transform arm;
    public SpriteRenderer startLight;
    public Collider2D[] colliders;

    private Collider2D switchCollider;

    private void Start()
    {
        switchCollider = GetComponent<Collider2D>();
    }

    public void ActivateSwitch()
    {
        isActive = true;
        switchCollider.enabled = true;
    }

    public void ActivateCollider(bool activate)
    {
        if (activate && isActive)
            switchCollider.enabled = true;
        else
            switchCollider.enabled = false;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        isActive = false;
        foreach (Collider2D col in colliders)
        {
            col.enabled = true;
        }
        startLight.enabled = true;
        arm.DOScaleY(-1, 0.1f);
        AudioManager.Instance.PlaySound("Unlock");
        switchCollider.enabled = false;
        enabled = false;
    }
}
