/*
 * Using the cartridge plays a charge sound and adds the sensor to the gun Entity's objects, then
 * turns this component off.
 */
using UnityEngine;

public class Level054Cartridge : MonoBehaviour {

	public Transform sensor;
	public Entity gun;

	void Start () {
		GetComponent<Entity>().onUse.AddAction(Charge);
	}
	
	void Charge()
    {
		AudioManager.Instance.PlaySound("Charge 1", 1f);
		gun.objects.Add(sensor);
		this.enabled = false;
	}
}
