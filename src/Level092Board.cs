/*
 * The switch board panel. Tapping it hides it and enables the button's collider again. Each switch
 * calls Check after it moves. Once every switch has a value in its maxValues, all switches are
 * deactivated and the board collider is turned off. After 1.5 seconds, Complete hides the board,
 * retires the button, fades in the doors and completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level092Board : TapBehaviour
{    
    
    public Level092Switch[] switches;

    public Level092Button button;

    public SpriteRenderer openedDoors;

    public LocationController controller;

    Collider2D boardCollider;

    private void Start() {
        boardCollider = GetComponent<Collider2D>();
    }


    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.ActivateCollider();
        AudioManager.Instance.PlaySound("Tap");
    }

    /// <summary>
    /// Returns at the first switch that is not at a target value, so nothing changes until all of
    /// them are.
    /// </summary>
    public void Check() {
        for (int i = 0; i < switches.Length; i++)
        {
            if(!switches[i].isMaxValue)
                return;
        }

        for (int i = 0; i < switches.Length; i++)
        {
            switches[i].Deactivate();
        }
        AudioManager.Instance.PlaySound("Magic");
        boardCollider.enabled = false;
        Invoke("Complete", 1.5f);
    }

    void Complete() {
        gameObject.SetActive(false);
        button.Deactivate();
        AudioManager.Instance.PlaySound("Unlock");
        openedDoors.DOFade(1f, 0.5f).OnComplete(() => { 
            controller.CompleteLevel(true);
        });
        enabled = false;
    }
     
}
