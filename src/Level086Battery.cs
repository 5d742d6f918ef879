/*
 * Using the battery switches on the detector and plays a charge sound. The battery component then
 * disables itself.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class Level086Battery : MonoBehaviour
{
    public Level086Detector detector;

    private Entity batEntity;

    private void Start()
    {
        batEntity = GetComponent<Entity>();
        batEntity.onUse.AddAction(Activate);
    }

    private void Activate()
    {
        detector.Activate();
        AudioManager.Instance.PlaySound("Charge 1");
        enabled = false;
    }
}
