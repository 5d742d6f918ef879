/*
 * Weighs the acorn count (pigletWeight) against the summed object weights (totalWeight). The arrow
 * tilts 4.2 degrees per unit of difference, and when each tilt finishes the result is checked. The
 * puzzle is won only when both sides are exactly 11. Winning locks the objects, then slides the
 * scales away, fades out the pumpkin and fades in the open doors before completing the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level066Scales : MonoBehaviour
{
    public int pigletWeight;
    public Transform arrow;
    public SpriteRenderer openedDoors;
    public SpriteRenderer pumpkin;
    public LocationController controller;
    public Collider2D[] objects;
    private int totalWeight;

    private void Start()
    {
        SetArrow();
    }

    /// <summary>
    /// putOn adds the weight and false subtracts it, so every removal must match an earlier
    /// placement for the total to stay right.
    /// </summary>
    public void PutObject(int weight, bool putOn)
    {
        if (putOn) totalWeight += weight;
        else totalWeight -= weight;
        AudioManager.Instance.PlaySound("MenuClick");
        SetArrow();
    }

    public void SetArrow()
    {
        // A running tween is dropped first, so only the latest change checks victory.
        arrow.DOKill();
        // Example: pigletWeight 11 and totalWeight 8 give a tilt of 4.2 * 3 = 12.6 degrees, and
        // balanced sides give 0.
        arrow.DORotate(new Vector3(0, 0, 4.2f * (pigletWeight - totalWeight)), 0.5f).OnComplete(() =>
        {
            CheckVictory();
        });
    }

    private void CheckVictory()
    {
        // Balance alone is not enough, because 5 against 5 also sets the arrow to 0 but fails this
        // check.
        if (pigletWeight == 11 && totalWeight == 11)
        {
            AudioManager.Instance.PlaySound("Magic");
            for (int i = 0; i < objects.Length; ++i) objects[i].enabled = false;
            // Invoked by method name, so renaming Complete breaks it without an error.
            Invoke("Complete", 1.5f);
        }
    }

    private void Complete()
    {
        // Parents the objects from index 1 onward so they slide with the scales. The first entry
        // stays where it is.
        for (int i = 1; i < objects.Length; ++i) objects[i].transform.SetParent(transform);
        transform.DOMoveX(-4.1f, 1.5f).OnComplete(() => gameObject.SetActive(false));
        pumpkin.DOFade(0, 0.5f);
        AudioManager.Instance.PlaySound("Unlock");
        openedDoors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
    }
}
