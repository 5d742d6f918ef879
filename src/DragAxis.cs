using System.Collections;public enum DragAxis
{
    X,
    Y
}
