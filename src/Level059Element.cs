/*
 * A tappable ring piece whose state, 1 to 8, sets its rotation to -(state-1)*45 degrees, so state
 * 3 turns it to -90. A tap advances the state and locks the controller's colliders until the 0.3
 * second turn ends, then has the controller swap and check for victory. MoveBack is the reverse
 * step, applied to the neighbour.
 */
using DG.Tweening;
using UnityEngine;

public class Level059Element : TapBehaviour
{
    public int index;
    public SpriteRenderer picture;
    public Level059Controller controller;
    public int state = 1;

    public override void OnTap(Vector2 tapPosition)
    {
        controller.DeactivateColliders();
        if (state == 8)
            state = 1;
        else
            state++;

        transform.DORotate(new Vector3(0, 0, -(state - 1) * 45), 0.3f).OnComplete(() =>
        {
            if (!controller.isComplete)
                controller.ActivateColliders();
        });
        controller.SwapElements(index);
        AudioManager.Instance.PlaySound("MenuClick");
        controller.CheckVictory();
    }

    public void MoveBack ()
    {
        if (state == 1)
            state = 8;
        else
            state--;

        transform.DORotate(new Vector3(0, 0, -(state - 1) * 45), 0.3f);
    }
}
