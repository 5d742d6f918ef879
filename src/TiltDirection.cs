/*
 * Tilt directions, LEFT, RIGHT, or ANY for either one.
 */
using UnityEngine;

public enum TiltDirection
{
    LEFT,
    RIGHT,
    ANY
}
