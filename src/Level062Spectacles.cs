/*
 * Tapping the spectacles disables their collider and moves, turns and scales them over half a
 * second into a fixed pose. When the scale tween ends, the red and blue halves are shown, cutPos
 * is added to the scissors entity's objects, and the spectacles object is hidden.
 */
using DG.Tweening;
using UnityEngine;

public class Level062Spectacles : TapBehaviour
{
    public Entity scissors;
    public Transform cutPos;
    public GameObject red;
    public GameObject blue;

    Collider2D spectaclesCollider;

	void Start ()
    {
        spectaclesCollider = GetComponent<Collider2D>();
	}

    public override void OnTap(Vector2 tapPosition)
    {
        spectaclesCollider.enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        transform.DOMove(new Vector3(-0.04f, -0.95f, -0.06f), 0.5f);
        transform.DORotate(new Vector3(0, 0, -46.25f), 0.5f);
        transform.DOScale(new Vector3(5.26f, 5.26f, 0f), 0.5f).OnComplete(() =>
        {
            red.SetActive(true);
            blue.SetActive(true);
            scissors.objects.Add(cutPos);
            gameObject.SetActive(false);
            enabled = false;
        });
    }
}
