/*
 * A chain is a set of elements. Check recomputes each element's voltage in array order, then
 * lights the chain only if every element is powered. Each element reads its predecessor's current
 * isOnVoltage, so an element listed before its predecessor sees that predecessor's value from
 * before this check.
 */
using UnityEngine;

public class Level042Chain : MonoBehaviour
{
    public Level042Element[] elements;
    public SpriteRenderer[] lights;
    public bool isChainComplete = false;
    public Level042BoardController controller;

    SpriteRenderer indicator;

    void Start()
    {
        indicator = GetComponent<SpriteRenderer>();
    }

    public void Check()
    {
        for (int i = 0; i < elements.Length; i++) {
            elements[i].CheckVoltage();
        }

        CheckComplete();
    }

    public void CheckComplete()
    {
        bool isComplete = true;
        for (int i = 0; i < elements.Length; i++) {
            // The loop stops at the first unpowered element, and Fade then turns the lights and
            // indicator off and clears isChainComplete.
            if (!elements[i].isOnVoltage) {
                isComplete = false;
                Fade();
                break;
            }
        }

        if (isComplete) {
            Highlight();
        }
    }

    void Highlight()
    {
        for (int i = 0; i < lights.Length; i++) {
            lights[i].enabled = true;
        }
        indicator.enabled = true;
        isChainComplete = true;
    }

    void Fade()
    {
        for (int i = 0; i < lights.Length; i++) {
            lights[i].enabled = false;
        }
        indicator.enabled = false;
        isChainComplete = false;
    }
}
