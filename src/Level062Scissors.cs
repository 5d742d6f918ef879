/*
 * Lets the scissors entity be used within distance 1.0. Using it slides the red half to x -1 and
 * the blue half to x 1, and enables each half's collider when its slide ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level062Scissors : MonoBehaviour
{
    public Collider2D red;
    public Collider2D blue;

    Entity entity;

    void Start ()
    {
        entity = GetComponent<Entity>();
        entity.minDistanceToUse = 1.0f;
        entity.onUse.AddAction(Cut);
    }

    void Cut ()
    {
        red.transform.DOMoveX(-1.0f, 0.5f).OnComplete(()=> 
        {
            red.enabled = true;
        });
        blue.transform.DOMoveX(1.0f, 0.5f).OnComplete(() =>
        {
            blue.enabled = true;
        });
        AudioManager.Instance.PlaySound("Scissors");
        enabled = false;
    }
}
