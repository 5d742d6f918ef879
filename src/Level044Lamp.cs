/*
 * Tappable lamp that plays one of four flash patterns in turn, cycling 1, 2, 3, 4, 1 on successive
 * taps. Each pattern is a run of dark and pale-yellow flashes spaced 2.5 seconds apart, and the
 * lamp's collider stays off until the run ends, so a new tap cannot start an overlapping pattern.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level044Lamp : TapBehaviour
{
    public SpriteRenderer lampLight;
    Collider2D lampCollider;
    /// <summary>
    /// Starts at 0, so the first tap plays pattern 1.
    /// </summary>
    int currentNumber;
    private Animator anim;

    public override void OnTap(Vector2 tapPosition)
    {
        lampCollider.enabled = false;
        if(currentNumber != 4)
        {
            currentNumber++;
        }
        else
        {
            currentNumber = 1;
        }
        switch(currentNumber)
        {
            case 1:
                StartCoroutine(FirstDigit());
                break;
            case 2:
                StartCoroutine(SecondDigit());
                break;
            case 3:
                StartCoroutine(ThirdDigit());
                break;
            case 4:
                StartCoroutine(FourthDigit());
                break;
        }
        
    }

    private void Start()
    {
        lampCollider = GetComponent<Collider2D>();
    }

    /// <summary>
    /// Pattern 1 is dark, dark, bright; with the final wait the collider returns after 7.5 seconds.
    /// </summary>
    IEnumerator FirstDigit()
    {
        StartCoroutine(FadeLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(FadeLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(BrightLight());

        yield return new WaitForSeconds(2.5f);
        lampCollider.enabled = true;
    }

    /// <summary>
    /// Pattern 2 is dark, bright, dark, bright; the collider returns after 10 seconds.
    /// </summary>
    IEnumerator SecondDigit()
    {
        StartCoroutine(FadeLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(BrightLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(FadeLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(BrightLight());

        yield return new WaitForSeconds(2.5f);
        lampCollider.enabled = true;
    }

    /// <summary>
    /// Pattern 3 is bright, dark, dark.
    /// </summary>
    IEnumerator ThirdDigit()
    {
        StartCoroutine(BrightLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(FadeLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(FadeLight());

        yield return new WaitForSeconds(2.5f);
        lampCollider.enabled = true;
    }
    /// <summary>
    /// Pattern 4 is dark, bright, bright, dark.
    /// </summary>
    IEnumerator FourthDigit()
    {
        StartCoroutine(FadeLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(BrightLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(BrightLight());

        yield return new WaitForSeconds(2.5f);

        StartCoroutine(FadeLight());

        yield return new WaitForSeconds(2.5f);
        lampCollider.enabled = true;
    }

    /// <summary>
    /// One 2.5-second flash: the sprite starts black and transparent, fades to 0.7 alpha over 0.8
    /// seconds, holds until 1.25 seconds, then fades out the same way. DOFade only tweens alpha, so
    /// the colour set first decides whether the flash is dark or bright.
    /// </summary>
    IEnumerator FadeLight()
    {
        lampLight.color = new Color(0, 0, 0, 0);
        lampLight.DOFade(0.7f, 0.8f);

        yield return new WaitForSeconds(1.25f);

        lampLight.DOFade(0, 0.8f);

        yield return new WaitForSeconds(1.25f);
    }

    IEnumerator BrightLight()
    {
        // Same timing as FadeLight, but starting from pale yellow so the flash reads as bright.
        lampLight.color = new Color(1, 1, 0.8f, 0);
        lampLight.DOFade(0.7f, 0.8f);

        yield return new WaitForSeconds(1.25f);

        lampLight.DOFade(0, 0.8f);

        yield return new WaitForSeconds(1.25f);
    }
}
