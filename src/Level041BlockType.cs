using UnityEngine;
/// <summary>
/// Byte-backed block orientation, defaulting to Horizontal.
/// </summary>
public enum Level041BlockType : byte
{
	Horizontal = 0, 
	Vertical = 1
}
