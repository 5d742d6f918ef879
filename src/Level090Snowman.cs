/*
 * Counts placed snowman parts down from requiredItems; when the count reaches exactly zero, the
 * key and arm appear.
 */
using DG.Tweening;
using UnityEngine;

public class Level090Snowman : MonoBehaviour
{    
    
    public int requiredItems;

    public GameObject key;

    public GameObject arm;

    public void addPart()
    {   
        requiredItems--;
        if(requiredItems == 0) {            
            key.SetActive(true);
            arm.SetActive(true);
            enabled = false;
        }
    }
     
}
