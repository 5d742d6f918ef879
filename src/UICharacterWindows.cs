/*
 * Two UI window kinds: the message window and the rate window.
 */
using UnityEngine;

public enum UICharacterWindows
{
    messageWindow,
    rateWindow
}
