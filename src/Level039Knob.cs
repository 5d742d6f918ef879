/*
 * A knob stays untappable until both of its covers have been dragged off. After that, each
 * onRequired signal from its rotation adds one to the box's lock count.
 */
using UnityEngine;
using DG.Tweening;

public class Level039Knob : MonoBehaviour
{
    public GameObject cover1;
    public GameObject cover2;
    public int covers;
    public Level039Box box;

    void Start()
    {
        GetComponent<RotateBehaviour>().onRequired.AddAction(KnobTurn);
        cover1.GetComponent<DragBehaviours>().onComplete.AddAction(CoverOpen);
        cover2.GetComponent<DragBehaviours>().onComplete.AddAction(CoverOpen);
    }

    void CoverOpen()
    {
        covers++;
        if (covers == 2) {
            GetComponent<Collider2D>().enabled = true;
        }
    }

    void KnobTurn()
    {
        box.openedLocks++;

        // The count lives on the box and is shared by all knobs, so whichever knob turn makes it 3
        // opens the box.
        if (box.openedLocks == 3) {
            box.OpenBox();
        }
    }
}
