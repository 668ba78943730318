using System;
using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Broad-phase for screen-label acceptance. Kept boxes are stored unpadded and the
/// margin is applied when testing. Uses 25x25 px cells.
/// </summary>
internal sealed class LabelCollisionGrid
{
    public const float CellPixels = 25f;
    /// <summary>
    /// _entries counts cell entries, and a box spanning several cells has one entry per cell.
    /// _boxCount counts boxes.
    /// </summary>
    int _columns, _rows, _entries, _boxCount;

    // Per-cell linked lists of entries, each pointing at a kept box.
    int[] _next = Array.Empty<int>();
    int[] _cellHead = Array.Empty<int>();
    int[] _box = Array.Empty<int>();
    // X/Y are pixel mins, Z/W are pixel maxes (unpadded; the margin is applied when testing).
    Vector4[] _boxes = Array.Empty<Vector4>();

    public void Reset(PixelSize size)
    {
        // At least one cell per axis, so Cell's clamp to count - 1 stays valid for a zero-size
        // target. Example: 1920 px gives ceil(76.8) = 77 columns.
        _columns = Math.Max(1, (int)MathF.Ceiling(size.Width / CellPixels));
        _rows = Math.Max(1, (int)MathF.Ceiling(size.Height / CellPixels));
        int cellCount = _columns * _rows;
        // Only grows; just the first cellCount heads are used, and -1 marks an empty list.
        if (_cellHead.Length < cellCount) _cellHead = new int[cellCount];
        _cellHead.AsSpan(0, cellCount).Fill(-1);
        _entries = 0;
        _boxCount = 0;
    }

    /// <summary>Keep the box unless it comes within the margin of an already kept one.</summary>
    public bool TryKeep(Vector2 min, Vector2 max, float margin)
    {
        // The query range is padded by the margin so boxes up to that far away are found.
        var (left, top, right, bottom) = CellsOf(min - new Vector2(margin), max + new Vector2(margin));
        for (int y = top; y <= bottom; y++)
            for (int x = left; x <= right; x++)
            {
                int entry = _cellHead[y * _columns + x];
                while (entry >= 0)
                {
                    var placed = _boxes[_box[entry]];
                    // Strict comparisons, so boxes exactly the margin apart do not collide. A box
                    // listed in several cells may be tested more than once, which gives the same
                    // answer.
                    if (min.X < placed.Z + margin && placed.X < max.X + margin &&
                        min.Y < placed.W + margin && placed.Y < max.Y + margin)
                        return false;
                    entry = _next[entry];
                }
            }

        // Registered over the padded range, which can cover more cells than the box itself.
        Add(min, max, left, top, right, bottom);
        return true;
    }

    void Add(Vector2 min, Vector2 max, int left, int top, int right, int bottom)
    {
        if (_boxCount == _boxes.Length) Array.Resize(ref _boxes, Math.Max(64, _boxes.Length * 2));
        int boxIndex = _boxCount++;
        _boxes[boxIndex] = new Vector4(min.X, min.Y, max.X, max.Y);
        for (int y = top; y <= bottom; y++)
            for (int x = left; x <= right; x++)
            {
                if (_entries == _next.Length)
                {
                    Array.Resize(ref _next, Math.Max(256, _next.Length * 2));
                    // _box is parallel to _next by entry index, so both keep the same length.
                    Array.Resize(ref _box, _next.Length);
                }
                int cell = y * _columns + x;
                _box[_entries] = boxIndex;
                // Pushes onto the front of the cell's list.
                _next[_entries] = _cellHead[cell];
                _cellHead[cell] = _entries++;
            }
    }

    (int Left, int Top, int Right, int Bottom) CellsOf(Vector2 min, Vector2 max) =>
        (Cell(min.X, _columns), Cell(min.Y, _rows), Cell(max.X, _columns), Cell(max.Y, _rows));

    /// <summary>
    /// Clamping puts off-screen coordinates into the border cells, so boxes past the edge still
    /// meet each other there.
    /// </summary>
    static int Cell(float pixel, int count) =>
        Math.Clamp((int)MathF.Floor(pixel / CellPixels), 0, count - 1);
}
