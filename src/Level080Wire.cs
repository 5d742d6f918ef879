/*
 * A single tap repairs the wire, reports it to the detonator and fades the tape in over 0.3
 * seconds.
 */
using DG.Tweening;
using UnityEngine;

public class Level080Wire : TapBehaviour
{
    public SpriteRenderer tape;
    public Level080Detonator detonator;

    private bool isRepaired = false;


    private void Start()
    {

    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (!isRepaired)
        {
            // Repeated taps are ignored after this.
            isRepaired = true;

            AudioManager.Instance.PlaySound("Magic", 1f);

            detonator.AddRepair();

            tape.DOFade(1, 0.3f);
        }
    }
}
