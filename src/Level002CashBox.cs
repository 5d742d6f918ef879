/*
 * Tapping the cash box reveals a ticket and hides the box, and the tutorial switches from a tap
 * hint to a drag hint toward the door. Using the ticket then opens the door and completes the
 * level.
 */
using UnityEngine;

public class Level002CashBox : TapBehaviour {
    public GameObject ticket;
    public DoorBehaviour door;
    public LocationController controller;

    void Start() {
        UICharacterWindow.Instance.onClose.AddAction(()=> {
            TutorialController.Instance.Tap(transform.position);
        });
    }

    public override void OnTap(Vector2 tapPosition) {
        AudioManager.Instance.PlaySound("Tap");
        TutorialController.Instance.Reset();
        ticket.SetActive(true);
        ticket.GetComponent<Entity>().minDistanceToUse = 1.1f;
        ticket.GetComponent<Entity>().onUse.AddAction(OnTicketUse);
        // The box is deactivated only after the ticket is set up, so it cannot be tapped again.
        gameObject.SetActive(false);
        TutorialController.Instance.Drag(ticket.transform.position, door.transform.position);
    }

    void OnTicketUse() {
        TutorialController.Instance.Reset();
        door.Open();
        controller.CompleteLevel(true);
        enabled = false;
    }
}
