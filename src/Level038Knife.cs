/*
 * Using the knife plays a sound, hides the cork and has the rope add the barrel as a target of the
 * coiled rope.
 */
using UnityEngine;

public class Level038Knife : MonoBehaviour {
    public GameObject cork;
    public GameObject rope;

    void Start()
    {
        GetComponent<Entity>().onUse.AddAction(OnKnifeUse);
    }

    void OnKnifeUse()
    {
        AudioManager.Instance.PlaySound("Cork");
        cork.SetActive(false);
        rope.GetComponent<Level038Rope>().OpenBarrel();
    }
}
