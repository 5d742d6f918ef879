/*
 * When the zip drag finishes, it crossfades the closed bag into the open bag, reveals the forceps
 * and marks the bag as open on the board.
 */
using DG.Tweening;
using UnityEngine;

public class Level085Zip : MonoBehaviour
{
    public Level085BagBoard board;
    public SpriteRenderer close;
    public SpriteRenderer open;
    public SpriteRenderer forceps;

    private DragBehaviours behaviour;

    private void OnEnable()
    {
        // The handler is registered in OnEnable, so it is added again each time the component is
        // enabled.
        behaviour = GetComponent<DragBehaviours>();
        behaviour.onComplete.AddAction(OpenBag);
    }

    private void OpenBag()
    {
        close.DOFade(0, 0.3f);
        open.DOFade(1, 0.3f);
        forceps.DOFade(1, 0.3f);
        board.isBagOpen = true;
    }
}
