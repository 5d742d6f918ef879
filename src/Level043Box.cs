/*
 * Draggable box whose completion hands control to the tack: the tack's collider turns on while the
 * box's own collider and component turn off.
 */
using UnityEngine;

public class Level043Box : DragBehaviours
{
    public Collider2D tackColider;
    
    public override void Start ()
    {
        base.Start();
        onComplete.AddAction(delegate ()
        {
            tackColider.enabled = true;
            GetComponent<Collider2D>().enabled = false;
            this.enabled = false;
        });
	}
}
