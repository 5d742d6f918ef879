/*
 * Battery item whose use powers the flashlight by setting its isBatterysOn flag, then plays a
 * sound and disables this component.
 */
using UnityEngine;

public class Level047Batteries : MonoBehaviour
{
    public Level047Flashlight flashlight;

    private void Start()
    {
        GetComponent<Entity>().onUse.AddAction(OnBatteriesUse);
    }

    void OnBatteriesUse()
    {
        flashlight.isBatterysOn = true;
        AudioManager.Instance.PlaySound("Magic");
        enabled = false;
    }
}
