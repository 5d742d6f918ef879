/// <summary>
/// FREE is 0 and allows either direction.
/// </summary>
public enum RotateDirrection : byte
{
	FREE = 0,
	CW = 1,
	CCW = 2
}
