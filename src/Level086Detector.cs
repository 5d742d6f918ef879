/*
 * Works as a draggable detector. Activate starts a beep loop. Each drag step measures the distance
 * to keyPos and shortens the pause between beeps as the detector gets closer. Within 0.2 units on
 * both axes, it reveals the key and hides itself one second later.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Level086Detector : MonoBehaviour
{
    public float soundPause = 1.0f;
    public Transform key;
    public Transform keyPos;
    public SpriteRenderer display;
    public bool isActive { get; set; }
    
    /// <summary>
    /// Scales the summed axis distance into a pause in seconds.
    /// </summary>
    private const float soundPauseCoef = 0.5f;
    private FreeDragBehaviours behaviour;

    private void Start()
    {
        behaviour = GetComponent<FreeDragBehaviours>();
        behaviour.onDrag.AddAction(SearchKey);
    }

    public void Activate()
    {
        isActive = true;
        display.DOFade(1, 0.3f);
        StartCoroutine(DoSound());
    }

    private void SearchKey()
    {
        // Drags before Activate, or after the key is found, change nothing.
        if (!isActive) return;
        
        var x = Math.Abs((transform.position.x - keyPos.position.x));
        var y = Math.Abs((transform.position.y - keyPos.position.y));
        // The hit test is a square box, not a circle: each axis separately must be under 0.2.
        if (x < 0.2f && y < 0.2f)
        {
            // Clearing isActive ends the DoSound loop after its current wait, and it blocks
            // further searches.
            isActive = false;
            key.gameObject.SetActive(true);
            Invoke(nameof(Deactivate), 1);
            AudioManager.Instance.PlaySound("Magic");
        }
        // Example: x=1 and y=1.4 give (2.4)*0.5=1.2 s. A sum of 4 gives 2.0, which is clamped to
        // 1.6. A sum of 0.3 gives 0.15, which is raised to 0.25. This runs even on the frame the
        // key is found.
        var soundPauseFactor = (x + y) * soundPauseCoef;
        
        if (soundPauseFactor > 1.6f)
            soundPause = 1.6f;
        else if (soundPauseFactor < 0.25f)
            soundPause = 0.25f;
        else
            soundPause = soundPauseFactor;
    }

    private IEnumerator DoSound()
    {
        while (isActive)
        {
            AudioManager.Instance.PlaySound("Beep 1");
            // soundPause is read again after every beep, so a drag changes the interval from the
            // next wait on.
            yield return new WaitForSeconds(soundPause);
        }
    }

    private void Deactivate()
    {
        gameObject.SetActive(false);
        enabled = false;
    }
}
