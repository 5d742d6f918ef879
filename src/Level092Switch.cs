/*
 * A slider whose value runs from 0 to 6. Each slide up or down steps the value by one, moves the
 * switch 0.285 units, updates the stripe transparency, and asks the board to check the puzzle.
 */
using DG.Tweening;
using UnityEngine;

public class Level092Switch : MonoBehaviour
{    
    public int value;
    public int[] maxValues;
    /// <summary>
    /// Indexed by value, so it needs an entry for each value from 0 to 6.
    /// </summary>
    public float[] transparency = new float[7];
    public SpriteRenderer[] stripes;

    public Level092Board controller;

    Collider2D switchCollider;

    SlideBehaviours behaviour;

    /// <summary>
    /// Cleared by Deactivate, so a move tween that ends after the puzzle is solved leaves the
    /// collider off.
    /// </summary>
    bool isActive = true;

    // Start is called before the first frame update
    void Start()
    {        
        switchCollider = GetComponent<Collider2D>();

        behaviour = GetComponent<SlideBehaviours>();

        behaviour.onTopSlide.AddAction(SlideUp);
        behaviour.onDownSlide.AddAction(SlideDown);

        SetTransparency();
    }

    /// <summary>
    /// True when value equals any entry of maxValues; an empty array gives false. For example, with
    /// maxValues {2, 5} and value 5 the result is true.
    /// </summary>
    public bool isMaxValue {
        get {
            bool answer = false;
            for (int i = 0; i < maxValues.Length; i++)
            {
                if(maxValues[i] == value) {
                    answer = true;
                    break;
                }
            }
            return answer;
        }
    }

    public void Deactivate() {
        isActive = false;
        switchCollider.enabled = false;
        enabled = false;
    }

    void SlideUp()
    {
        if(value < 6)
        {
            // The collider stays off until the 0.3 second move ends.
            switchCollider.enabled = false;
            value++;
            transform.DOMoveY(transform.position.y + 0.285f, 0.3f).OnComplete(() => {
                if(isActive) {
                    switchCollider.enabled = true;
                }
            });
            AudioManager.Instance.PlaySound("Tap");
            SetTransparency();
            controller.Check();
        }
    }

    void SlideDown()
    {
        if(value > 0)
        {
            switchCollider.enabled = false;
            value--;
            transform.DOMoveY(transform.position.y - 0.285f, 0.3f).OnComplete(() => {
                if(isActive) {
                    switchCollider.enabled = true;
                }
            });
            AudioManager.Instance.PlaySound("Tap");
            SetTransparency();
            controller.Check();
        }
    }

    void SetTransparency() {
        for (int i = 0; i < stripes.Length; i++)
        {
            stripes[i].color = new Color(1,1,1, transparency[value]);
        }
    }
     
}
