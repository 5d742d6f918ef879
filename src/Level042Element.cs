/*
 * A tappable switchboard element that cycles through four rotation states. It is powered when its
 * predecessor is powered, the predecessor's state is listed in previousElementWorkingStates, and
 * its own state is listed in ElementWorkingStates. Each tap rechecks every chain the element
 * belongs to, then asks the controller to check for victory.
 */
using UnityEngine;
using DG.Tweening;

public class Level042Element : TapBehaviour
{
    public bool isOnVoltage = false;
    public int state = 1;

    public Level042Element previousElement;
    public int[] previousElementWorkingStates;
    public int[] ElementWorkingStates;
    public Level042Chain[] Chains;

    public override void OnTap(Vector2 tapPosition)
    {
        // The controller is reached through Chains[0], so every element needs at least one chain.
        if (!Chains[0].controller.IsComplete) {
            // States run 1, 2, 3, 4, 1. State s rotates to -90*(s-1) degrees, so state 3 sits at
            // -180.
            if (state == 4) {
                state = 1;
            } else {
                state++;
            }

            // DOKill(true) first completes any running rotation, so a new tap starts from a
            // settled angle.
            transform.DOKill(true);
            transform.DORotate(new Vector3(0, 0, -90 * (state - 1)), 0.3f, RotateMode.Fast);

            AudioManager.Instance.PlaySound("MenuClick");

            for (int i = 0; i < Chains.Length; i++) {
                Chains[i].Check();
            }
            // Victory is checked once every chain of this element has been rechecked.
            Chains[0].controller.CheckVictory();
        }
    }

    public void CheckVoltage()
    {
        isOnVoltage = false;

        // previousElement is read with no null check, so it must be assigned.
        if (previousElement.isOnVoltage) {
            for (int i = 0; i < previousElementWorkingStates.Length; i++) {
                if (previousElementWorkingStates[i] == previousElement.state) {
                    for (int j = 0; j < ElementWorkingStates.Length; j++) {
                        // The break leaves only the inner loop. The outer loop keeps scanning but
                        // can only set true again.
                        if (ElementWorkingStates[j] == state) {
                            isOnVoltage = true;
                            break;
                        }
                    }
                }
            }
        }
    }

    void Start()
    {

    }
}
