/*
 * When the skeleton entity is used, an unlock sound plays, the board appears and this component
 * disables itself.
 */
using UnityEngine;

public class Level076Skeleton : MonoBehaviour
{

    public GameObject board;

    private Entity skeletonEntity;

    void Start()
    {
        skeletonEntity = GetComponent<Entity>();
        skeletonEntity.onUse.AddAction(OpenLock);
    }

    void OpenLock()
    {
        AudioManager.Instance.PlaySound("Unlock_2");
        board.SetActive(true);
        enabled = false;
    }
}
