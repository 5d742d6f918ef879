/*
 * A steam valve that is turned by sliding it down or right. Each slide moves it one step through a
 * three-pose cycle and lowers the steam particle emission by 10. Start plays the particles and
 * starts a coroutine that plays the steam sound every 3 seconds while steam is on. When emission
 * reaches zero, the steam stops, the wall switch collider turns on and the valve's own collider
 * turns off.
 */
using UnityEngine;
using System.Collections;

public class Level074Valve : MonoBehaviour
{

    /// <summary>
    /// Pose index, kept in 1..3 by CloseValve; Start sets it to 1, which matches the case 1
    /// transform.
    /// </summary>
    private int state;
    private Collider2D valveCollider;
    private SlideBehaviours behaviour;
    public Collider2D wallSwitch;
    public ParticleSystem steam;

    private bool isSteam = true;
    /// <summary>
    /// Starts at 50 and drops by exactly 10 per slide, so the fifth slide gives 50, 40, 30, 20, 10,
    /// 0.
    /// </summary>
    private float steamEmission = 50;

    void Start()
    {
        behaviour = GetComponent<SlideBehaviours>();
		behaviour.onDownSlide.AddAction(CloseValve);
		behaviour.onRightSlide.AddAction(CloseValve);
        valveCollider = GetComponent<Collider2D>();
        steam.Play();
        StartCoroutine(SteamSound());
        state = 1;
    }

    void CloseValve()
    {
        // Wraps 3 back to 1, so successive slides give the poses 2, 3, 1, 2, 3.
        if (state == 3)
        {
            state = 1;
        }
        else
        {
            state++;
        }

        switch (state)
        {
            case 1:
                transform.localScale = new Vector3(1, 1, 1);
                transform.eulerAngles = new Vector3(0, 0, 0);
                break;

            case 2:
                transform.localScale = new Vector3(1, -1, 1);
                transform.eulerAngles = new Vector3(0, 0, 85);
                break;

            case 3:
                transform.localScale = new Vector3(1, -1, 1);
                transform.eulerAngles = new Vector3(0, 0, 95);
                break;
        }

        AudioManager.Instance.PlaySound("Valve");

        steamEmission -= 10;
        var em = steam.emission;
        em.rateOverTime = steamEmission;

        // An exact equality test works because the start value is a whole multiple of the step.
        // With the collider off afterwards, no slide can push the value below zero.
        if (steamEmission == 0)
        {
            // Clearing the flag ends the sound loop at its next check, after the current 3-second
            // wait.
            isSteam = false;
            StopCoroutine(SteamSound());
            steam.Stop();
            wallSwitch.enabled = true;
            valveCollider.enabled = false;
        }
    }

    IEnumerator SteamSound()
    {
        while (isSteam)
        {
            AudioManager.Instance.PlaySound("Steam");
            yield return new WaitForSeconds(3);
        }
    }
}
