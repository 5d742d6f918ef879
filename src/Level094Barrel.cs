/*
 * A draggable barrel: when the drag completes, it marks itself inactive, activates the switch, and
 * turns off its collider.
 */
using DG.Tweening;
using UnityEngine;

public class Level094Barrel : MonoBehaviour
{    
    public Level094Switch switchbtn;

    Collider2D barrelCollider;
    DragBehaviours behaviour;
    public bool isActive = true;
    // Start is called before the first frame update
    void Start()
    {        
        barrelCollider = GetComponent<Collider2D>();

        behaviour = GetComponent<DragBehaviours>();

        behaviour.onComplete.AddAction(ActivateSwitch);
    }

    void ActivateSwitch() {
        isActive = false;
        switchbtn.ActivateSwitch();
        barrelCollider.enabled = false;
        enabled = false;
    }

    /// <summary>
    /// Turns the collider on only when asked and the barrel is still active; in every other case it
    /// is turned off.
    /// </summary>
    public void ActivateCollider(bool activate) {
        if(activate && isActive) {
            barrelCollider.enabled = true;
        }
        else { 
            barrelCollider.enabled = false;
        }
    }
     
}
