/*
 * Closing overlay for the bag: a tap hides it and re-enables the covered colliders, skipping null
 * entries.
 */
using UnityEngine;

public class Level085BagBoard : TapBehaviour
{
    public GameObject[] openObjects;

    public Collider2D button;
    public Collider2D[] coveredColliders;

    public bool isBagOpen { get; set; } = false;

    private void Start()
    {
    }

    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        AudioManager.Instance.PlaySound("Tap", 1f);

        // While isBagOpen is false the bag button is enabled for another try; once true,
        // openObjects are shown instead. Nothing in this class sets isBagOpen.
        if (!isBagOpen)
        {
            button.enabled = true;
        }
        else
        {
               for (int i = 0; i < openObjects.Length; i++)
                {
                    openObjects[i].SetActive(true);
                }
        }

        for(int i = 0; i < coveredColliders.Length; i++)
        {
            if(coveredColliders[i] != null)
            {
                coveredColliders[i].enabled = true;
            }
        }
    }
}
