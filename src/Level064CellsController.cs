/*
 * Runs a lamp-lighting puzzle on a 5x5 grid of cells. A CENTER activation lights the first cell.
 * After that, each move slides along one direction and lights cells until it meets the grid edge
 * or a lit cell. Arrows are then shown on the unlit neighbours of where the slide ended. When no
 * unlit neighbour is left, CheckLamps either completes the level (every cell lit) or resets the
 * field after a short delay. The flat serialized array is copied row by row into a 2D array that
 * all the coordinate lookups use.
 */
using UnityEngine;

public class Level064CellsController : MonoBehaviour
{
    public LocationController controller;
    public DoorBehaviour door;
    public GameObject field, shadow;
    /// <summary>
    /// Must hold at least 25 cells in row-major order: entry y * 5 + x is the cell at column x, row
    /// y.
    /// </summary>
    [SerializeField] private Level064Cell[] cells;
    private const int lineLength = 5;
    /// <summary>
    /// Indexed [row, column], that is [y, x], which is the reverse of the (x, y) order of the
    /// Vector2 coordinates used elsewhere.
    /// </summary>
    private Level064Cell[,] cellsSquare = new Level064Cell[lineLength, lineLength];
    /// <summary>
    /// True until a CENTER activation lights the starting cell. ResetField sets it back to true.
    /// </summary>
    public bool isFirstClick { get; private set; }
    public enum Direction { CENTER, LEFT, TOP, RIGHT, BOTTOM }

    void Start()
    {
        isFirstClick = true;
        for (int y = 0; y < lineLength; y++)
        {
            for (int x = 0; x < lineLength; x++)
            {
                // Example: y = 1, x = 2 takes cells[7]. SetCoordinats gives each cell its (x, y)
                // so the cell can report it back.
                cellsSquare[y, x] = cells[y * lineLength + x];
                cellsSquare[y, x].SetCoordinats(x, y);
            }
        }
    }

    public void SwitchWindow(bool active)
    {
        field.SetActive(active);
        shadow.SetActive(active);
    }

    public void DeactivateArrows()
    {
        // Covers exactly the first 25 entries, one per grid cell.
        for (int i = 0; i < lineLength * lineLength; i++) cells[i].DeactiveArrow();
    }

    /// <summary>
    /// Looks at the four orthogonal neighbours of the current end point. Each neighbour that is
    /// inside the grid and still unlit gets an arrow tagged with its side. If there are none, the
    /// path is stuck and the field is judged.
    /// </summary>
    public void SetActiveNextLamps(Vector2 coordinats)
    {
        Level064Cell leftCell = GetNextLamp(new Vector2(coordinats.x - 1, coordinats.y));
        Level064Cell topCell = GetNextLamp(new Vector2(coordinats.x, coordinats.y - 1));
        Level064Cell rightCell = GetNextLamp(new Vector2(coordinats.x + 1, coordinats.y));
        Level064Cell bottomCell = GetNextLamp(new Vector2(coordinats.x, coordinats.y + 1));

        if (leftCell != null) leftCell.ActiveArrow(Direction.LEFT);
        if (topCell != null) topCell.ActiveArrow(Direction.TOP);
        if (rightCell != null) rightCell.ActiveArrow(Direction.RIGHT);
        if (bottomCell != null) bottomCell.ActiveArrow(Direction.BOTTOM);

        if (leftCell == null && topCell == null && rightCell == null && bottomCell == null) CheckLamps();
    }

    /// <summary>
    /// Clears the old arrows, then lights cells from enterCoord outward in dir. LastPosition stays
    /// on the last cell lit. Example: enter (3,2) going LEFT with (2,2) and (1,2) unlit and (0,2)
    /// lit. The code lights (3,2), (2,2) and (1,2), then stops, so LastPosition is (1,2).
    /// </summary>
    public void ActiveLine(Vector2 enterCoord, Direction dir)
    {
        DeactivateArrows();
        Vector2 LastPosition = enterCoord;
        switch (dir)
        {
            case Direction.LEFT:
                // The bound allows at most x + 1 cells, which is every cell from x down to column
                // 0. The inner check stops earlier at a lit cell.
                for (int i = 0; i <= enterCoord.x; i++)
                {
                    cellsSquare[(int)LastPosition.y, (int)LastPosition.x].ActiveLamp();
                    if (LastPosition.x - 1 >= 0 && !cellsSquare[(int)LastPosition.y, (int)LastPosition.x - 1].IsActive) LastPosition.x--;
                    else break;
                }
                break;
            case Direction.RIGHT:
                // At most 5 - x cells from column x to the right edge. Example: x = 3 allows
                // columns 3 and 4.
                for (int i = 0; i < lineLength - enterCoord.x; i++)
                {
                    cellsSquare[(int)LastPosition.y, (int)LastPosition.x].ActiveLamp();
                    if (LastPosition.x + 1 < lineLength && !cellsSquare[(int)LastPosition.y, (int)LastPosition.x + 1].IsActive) LastPosition.x++;
                    else break;
                }
                break;
            case Direction.TOP:
                for (int i = 0; i <= enterCoord.y; i++)
                {
                    cellsSquare[(int)LastPosition.y, (int)LastPosition.x].ActiveLamp();
                    if (LastPosition.y - 1 >= 0 && !cellsSquare[(int)LastPosition.y - 1, (int)LastPosition.x].IsActive) LastPosition.y--;
                    else break;
                }
                break;
            case Direction.BOTTOM:
                for (int i = 0; i < lineLength - enterCoord.y; i++)
                {
                    cellsSquare[(int)LastPosition.y, (int)LastPosition.x].ActiveLamp();
                    if (LastPosition.y + 1 < lineLength && !cellsSquare[(int)LastPosition.y + 1, (int)LastPosition.x].IsActive) LastPosition.y++;
                    else break;
                }
                break;
            // Lights only the chosen cell and ends the first-click phase.
            case Direction.CENTER:
                cellsSquare[(int)LastPosition.y, (int)LastPosition.x].ActiveLamp();
                isFirstClick = false;
                break;
        }
        // New arrows are offered from wherever the slide stopped.
        SetActiveNextLamps(LastPosition);
    }

    /// <summary>
    /// Returns the cell only if the coordinate is inside the grid and the cell is unlit. Otherwise
    /// it returns null, and null is how SetActiveNextLamps tells that a direction is blocked.
    /// </summary>
    private Level064Cell GetNextLamp(Vector2 coord)
    {
        if (coord.x >= 0 && coord.x < lineLength &&
            coord.y >= 0 && coord.y < lineLength &&
            !cellsSquare[(int)coord.y, (int)coord.x].IsActive) return cellsSquare[(int)coord.y, (int)coord.x];
        return null;
    }

    /// <summary>
    /// A single unlit cell is enough to schedule a reset after 0.5 s. Only a fully lit grid
    /// schedules OnComplete after 1 s. Both calls go through Invoke by name, so renaming ResetField
    /// or OnComplete breaks them without an error.
    /// </summary>
    private void CheckLamps()
    {
        foreach (Level064Cell cell in cells) if (!cell.IsActive)
            {
                Invoke("ResetField", 0.5f);
                return;
            }
        Invoke("OnComplete", 1f);
        AudioManager.Instance.PlaySound("Magic");
    }

    /// <summary>
    /// Plays the error sound, re-enters the first-click phase and resets every cell.
    /// </summary>
    private void ResetField()
    {
        AudioManager.Instance.PlaySound("Error");
        isFirstClick = true;
        foreach (Level064Cell cell in cells) cell.ResetCell();
    }

    /// <summary>
    /// Hides the puzzle window, opens the door and reports the level as completed.
    /// </summary>
    private void OnComplete()
    {
        SwitchWindow(false);
        door.Open();
        controller.CompleteLevel(true);
    }
}
