/*
 * Four directions; by declaration order, UP is zero and RIGHT is three.
 */
using UnityEngine;

public enum Direction
{
    UP,
    DOWN,
    LEFT,
    RIGHT
}
