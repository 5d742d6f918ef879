/*
 * When the phone's drag completes, the ticket's collider is enabled and the ticket's transform is
 * added to the lighter entity's objects list. The phone's collider and component are then switched
 * off.
 */
using UnityEngine;

public class Level097Phone : MonoBehaviour
{
    public Entity lighter;
    public Collider2D ticket;
    
    private Collider2D phoneCollider;
    private DragBehaviours behaviour;

    private void Start()
    {
        phoneCollider = GetComponent<Collider2D>();
        behaviour = GetComponent<DragBehaviours>();
        behaviour.onComplete.AddAction(FreeTicket);
    }

    void FreeTicket()
    {
        ticket.enabled = true;
        lighter.objects.Add(ticket.transform);
        phoneCollider.enabled = false;
        enabled = false;
    }
}
