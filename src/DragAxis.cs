/// <summary>
/// Two drag axes, X and Y, with X as zero.
/// </summary>
public enum DragAxis
{
    X,
    Y
}
