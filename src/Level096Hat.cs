/*
 * When the drag on the hat completes, the scissors' collider is enabled and the hat's own collider
 * and component are switched off. This means the scissors can be used only after the hat has been
 * dragged.
 */
using UnityEngine;

public class Level096Hat : MonoBehaviour
{
    public Collider2D scissors;

    private Collider2D hatCollider;
    private DragBehaviours behaviour;

    // Start is called before the first frame update
    void Start()
    {
        hatCollider = GetComponent<Collider2D>();
        behaviour = GetComponent<DragBehaviours>();
        behaviour.onComplete.AddAction(FreeScissors);
    }

    void FreeScissors()
    {
        scissors.enabled = true;
        hatCollider.enabled = false;
        enabled = false;
    }
}
