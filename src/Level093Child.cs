/*
 * A tile carrying a letter that a point compares with its correctLetter.
 */
using DG.Tweening;
using UnityEngine;

public class Level093Child : MonoBehaviour
{    
    public string letter;


    public void Deactivate(){
        enabled = false;
    }
}
