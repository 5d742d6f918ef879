using UnityEngine;

/// <summary>
/// The mascot standing in a tutorial room (levels 001 to 003). It only marks the character; the window
/// it talks through is UICharacterWindow, which GameManager opens for those levels.
/// </summary>
public class Character : MonoBehaviour
{
}
