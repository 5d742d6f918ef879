/*
 * A puzzle piece that counts as solved only when its rotation state and its placed position both
 * match the winning ones. Pressing it makes it the target of the shared rotate button. Each
 * rotation or placement through its Entity asks the board controller to check for victory.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

using UnityEngine.EventSystems;

public class Level099Element : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public int winningState;
    public Transform winningPos;

    /// <summary>
    /// Both must match: a piece at winningPos but with the wrong rotation still reads false, and so
    /// does a piece whose currPos is null.
    /// </summary>
    public bool isCorrect { get { 
            if (state == winningState && currPos == winningPos)
            {
                return true;
            }
            else
            {
                return false;
            }  } }
    public bool isChangeablePoints;

    public Level099ButtonRotate rButton;
    public Level099Board controller;

    public Transform[] horizontal;
    public Transform[] vertical;

    public int state = 0;
    public Transform currPos;

	private Entity elementEntity;
	private Collider2D elementCollider;

	private void Start()
	{
		elementCollider = GetComponent<Collider2D>();
		elementEntity = GetComponent<Entity>();

		elementEntity.IsDestroy = false;
		// Placement arrives through the Entity's onUse event, and a reset clears currPos, so
		// isCorrect turns false until the piece is placed again.
		elementEntity.onUse.AddAction(() => PlaceElement());
        elementEntity.onReset.AddAction(() => currPos = null);
	}

    /// <summary>
    /// State cycles 0, 1, 2, 3, then back to 0, and the Z angle is 90 times the state; for example,
    /// state 3 gives 270 degrees.
    /// </summary>
    public void Rotate()
    {
        if (state < 3)
        {
            state++;
        }
        else
        {
            state = 0;
        }

        transform.DORotate(new Vector3(0, 0, 90 * state), 0.1f);
        AudioManager.Instance.PlaySound("MenuClick");

        if (isChangeablePoints)
        {
            // Swaps the Entity's target set, using horizontal for states 0 and 2 and vertical for
            // states 1 and 3.
            elementEntity.objects.Clear();
            if (state == 0 || state == 2)
            {
                elementEntity.objects.AddRange(horizontal);
            }
            else
            {
                elementEntity.objects.AddRange(vertical);
            }
        }

        controller.CheckVictory();
    }

	public void OnPointerDown(PointerEventData eventData)
    {
        // Selects this piece so that the next tap on the rotate button turns it.
        rButton.element = this;

        transform.DOScale(0.95f, 0.1f);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        transform.DOScale(1, 0.1f);
    }

    public void Deactivate()
	{
		elementCollider.enabled = false;
		this.enabled = false;
	}

	private void PlaceElement()
	{
        transform.position = elementEntity.GetUsedObject().position;
        currPos = elementEntity.GetUsedObject();
        AudioManager.Instance.PlaySound("Tap");
        controller.CheckVictory();
        
    }
}
