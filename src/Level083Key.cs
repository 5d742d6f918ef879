/*
 * Using the key hides it at once and, after the 0.5 second door fade, completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level083Key : MonoBehaviour
{
    public SpriteRenderer doors;
    public LocationController controller;

    private Entity keyEntity;

    private void Start()
    {
        keyEntity = GetComponent<Entity>();
        keyEntity.IsDestroy = false;

        keyEntity.onUse.AddAction(OnKeyUse);
    }

    private void OnKeyUse()
    {

        AudioManager.Instance.PlaySound("Unlock", 1f);

        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
            enabled = false;
        });

        // The fade callback still runs after this, since the tween belongs to the doors renderer.
        gameObject.SetActive(false);
    }
}
