/*
 * A slot on the magnet board; when free, it offers itself as a target to every occupied neighbor's
 * magnet.
 */
using UnityEngine;

public class Level053Place : MonoBehaviour {

	public Entity currMagnet;
	public Level053Place[] neighbors;
	public bool isBusy;

	void Start () {
		
	}

	public void FreePlace()
    {
		for (int i = 0; i < neighbors.Length; i++)
			if (neighbors[i].isBusy)
				neighbors[i].currMagnet.objects.Add(transform);
    }
}
