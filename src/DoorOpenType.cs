/*
 * Byte-backed enum of four door opening styles, with NONE as zero.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins;

public enum DoorOpenType : byte
{
    NONE = 0,
    MOVE = 1,
    FADE_UP = 2,
    FADE_DOWN = 3
}
