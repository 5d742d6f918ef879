/*
 * Using the stethoscope entity shows it on the lock and sets the knob's isListen, which starts the
 * knob's angle checks. The component then disables itself.
 */
using UnityEngine;

public class Level065Stethoscope : MonoBehaviour
{
    public Level065Knob knob;
    public GameObject lockStethoscope;
    private Entity e;

    void Start()
    {
        e = GetComponent<Entity>();
        e.onUse.AddAction(() =>
        {
            lockStethoscope.SetActive(true);
            knob.isListen = true;
            AudioManager.Instance.PlaySound("Tap");
            enabled = false;
        });
    }
}
