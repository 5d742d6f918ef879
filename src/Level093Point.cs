/*
 * A slot that holds one tile as its first child. isCorrect is false when the slot is empty, true
 * when the tile's letter equals correctLetter, and also true when the tile's letter is null. Child
 * returns the first child or null. Move tweens that child to the point over 0.3 seconds.
 */
using DG.Tweening;
using UnityEngine;

public class Level093Point : MonoBehaviour
{    
    
    public string correctLetter;

    

    public bool isCorrect {
        get {
            if(transform.childCount > 0) {
                if(transform.GetChild(0).GetComponent<Level093Child>().letter != null)
                    return transform.GetChild(0).GetComponent<Level093Child>().letter == correctLetter;
                return true;
            }
            return false;
        }
    }

    public Transform Child {
        get {
            if(transform.childCount > 0) {                
                return transform.GetChild(0);
            }
            return null;
        }
    }

    public void Move() {
        Child.DOMove(transform.position, 0.3f);
    }

    public void Deactivate() {
        enabled = false;
    }
     
}
