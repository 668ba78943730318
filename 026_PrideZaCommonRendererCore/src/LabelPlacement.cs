using System;
using System.Collections.Generic;
using System.Numerics;
using PrideZa.Geometry;
using PlacedLabels = System.Collections.Generic.List<PrideZa.Common.Renderer.Core.PlacedLabel>;
namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Plans placement of <see cref="Label"/> boxes over the device-pixel plane. Accepted
/// boxes must not collide with each other.
/// All output is device pixels, top-left origin.
/// </summary>
public sealed class LabelPlacement
{
    // Per-candidate data, split between arrays for cache locality
    int[] _slots = Array.Empty<int>();
    /// <summary>
    /// X/Y are the pixel min and Z/W the size, unlike the grid, which stores maxes.
    /// </summary>
    Vector4[] _boxes = Array.Empty<Vector4>();
    Vector2[] _anchors = Array.Empty<Vector2>();
    float[] _depths = Array.Empty<float>();
    int[] _candidatePriorities = Array.Empty<int>();

    // `_keys` holds the sort key (lower sorts first) and `_order` the candidates in sorted order
    uint[] _keys = Array.Empty<uint>();
    int[] _order = Array.Empty<int>();
    uint[] _scratchKeys = Array.Empty<uint>();
    int[] _scratchOrder = Array.Empty<int>();

    readonly LabelCollisionGrid _grid = new();
    readonly Dictionary<int, int> _ranks = new();
    int[] _priorities = Array.Empty<int>();
    int _count;

    /// <summary>
    /// In DIP; Keep scales it by the DPI scale.
    /// </summary>
    const float MarginPixels = 2f;

    /// <summary>
    /// Places the shown labels of <paramref name="labels"/> whose anchors are on screen in <paramref name="view"/>:
    /// highest priority first, then those shown last time (<paramref name="state"/>), then the nearer ones, each box kept
    /// only where it clears those kept before it. The kept ones are added to <paramref name="placed"/>, the highest ranked
    /// last, and <paramref name="state"/> remembers them for the next placement.
    /// </summary>
    public void Place(SceneLabels labels, in LabelView view, LabelPlacementState state, PlacedLabels placed)
    {
        ArgumentNullException.ThrowIfNull(labels);
        ArgumentNullException.ThrowIfNull(state);
        ArgumentNullException.ThrowIfNull(placed);

        _count = 0;
        int lowest = int.MaxValue, highest = int.MinValue;
        foreach (int slot in labels.Visible)
        {
            var label = labels[slot]!.Value;
            if ((label.Categories.Bits & view.Filter.Bits) == 0) continue;
            var clip = Vector4.Transform(new Vector4(SceneSpace.Point(label.Anchor, view.Origin), 1), view.ViewProjection);
            // Behind the eye, or off the screen, the anchor has no label.
            if (!(clip.W > 0)) continue;
            var anchor = view.Size.PixelOf(clip);
            if (!(anchor.X >= 0 && anchor.Y >= 0 && anchor.X <= view.Size.Width && anchor.Y <= view.Size.Height)) continue;

            if (_count == _slots.Length) Grow();
            var (min, size) = BoxOf(in label, anchor, in view);
            int i = _count++;
            // The depth runs from one at the near plane towards zero far away, so it is the nearness.
            float nearness = clip.Z / clip.W;
            _slots[i] = slot;
            _boxes[i] = new Vector4(min, size.X, size.Y);
            _anchors[i] = anchor;
            _depths[i] = nearness;
            _keys[i] = Farness(nearness);
            _candidatePriorities[i] = label.Priority;
            lowest = Math.Min(lowest, label.Priority);
            highest = Math.Max(highest, label.Priority);
        }

        Order(labels, state, lowest, highest);
        Keep(labels, in view, state, placed);
    }

    // ----------------------------------------------------- helpers

    /// <summary>
    /// A panel pinned to the bottom-right corner, inset by <paramref name="margin"/> (DIP).
    /// </summary>
    public static PlacedLabel InBottomRightCorner(
        ShapedText text, LabelStyle style, float margin, PixelSize size, float dpiScale)
    {
        ArgumentNullException.ThrowIfNull(text);
        ArgumentNullException.ThrowIfNull(style);

        var board = new Vector2(size.Width, size.Height);
        var boxSize = BoxSize(text, style, dpiScale);
        // The margin is DIP, so it is scaled. Example: 1920x1080, margin 8, scale 1.5, box 100x30
        // gives min (1808, 1038).
        var boxMin = Vector2.Round(board - new Vector2(margin * dpiScale) - boxSize);
        // Slot -1 means no scene label backs this panel. It has depth 0 and no leader.
        return new PlacedLabel(-1, boxMin, boxSize, TextOrigin(
            boxMin, style, dpiScale), board, 0f, null);
    }

    /// <summary>
    /// A panel centred on <paramref name="centre"/>.
    /// </summary>
    public static PlacedLabel CentredOn(ShapedText text, LabelStyle style,
        Vector2 centre, float dpiScale)
    {
        ArgumentNullException.ThrowIfNull(text);
        ArgumentNullException.ThrowIfNull(style);

        var boxSize = BoxSize(text, style, dpiScale);
        var boxMin = Vector2.Round(centre - boxSize * .5f);
        return new PlacedLabel(-1, boxMin, boxSize,
            TextOrigin(boxMin, style, dpiScale), centre, 0f, null);
    }

    static (Vector2 min, Vector2 size) BoxOf(in Label label, Vector2 anchor, in LabelView view)
    {
        var size = BoxSize(label.Text, label.Style, view.DpiScale);
        // Example: alignment value 4 gives fractions (0.5, 0.5), which centres the box on anchor +
        // offset.
        var min = anchor + label.Offset * view.DpiScale - size * Fractions(label.Alignment);
        // Only the min is snapped; the size may stay fractional.
        if (view.SnapToPixels) min = Vector2.Round(min);
        return (min, size);
    }

    /// <summary>
    /// Padding and border count on both sides. Example: text 80x14, padding (4, 2), border 1, scale
    /// 2 gives (180, 40).
    /// </summary>
    static Vector2 BoxSize(ShapedText text, LabelStyle style, float dpiScale) =>
        (text.Size + 2 * style.Padding + new Vector2(2 * style.BorderWidth)) * dpiScale;

    static Vector2 TextOrigin(Vector2 boxMin, LabelStyle style, float dpiScale) =>
        boxMin + (new Vector2(style.BorderWidth) + style.Padding) * dpiScale;

    static bool HasLeader(in Label label) =>
        label.Style.LeaderWidth > 0 && label.Style.LeaderColor.W > 0 && label.Offset != Vector2.Zero;

    /// <summary>
    /// The value is read as a 3x3 grid. Example: 5 gives (5 % 3 / 2, 5 / 3 / 2) = (1, 0.5), the
    /// right edge at mid height.
    /// </summary>
    static Vector2 Fractions(LabelAlignment alignment) =>
        new((int)alignment % 3 / 2f, (int)alignment / 3 / 2f);

    // Point where the leader leaves the box: the intersection of the
    // anchor ray with the box boundary, or null when the anchor itself
    // is inside the box and there is no line to draw.
    static Vector2? LeaderEnd(Vector2 anchor, Vector2 attach, Vector2 min, Vector2 max)
    {
        if (anchor.X >= min.X && anchor.X <= max.X && anchor.Y >= min.Y && anchor.Y <= max.Y)
            return null;

        var delta = attach - anchor;
        // Slab clipping of the segment anchor -> attach, with the parameter kept in [0, 1].
        float near = 0, far = 1;
        for (int axis = 0; axis < 2; axis++)
        {
            float origin = axis == 0 ? anchor.X : anchor.Y;
            float d = axis == 0 ? delta.X : delta.Y;
            float lo = axis == 0 ? min.X : min.Y;
            float hi = axis == 0 ? max.X : max.Y;
            if (d == 0)
            {
                // The segment is parallel to this axis and outside its slab, so it misses the box;
                // fall back to the clamped attach point.
                if (origin < lo || origin > hi) return Vector2.Clamp(attach, min, max);
                continue;
            }
            var a = (lo - origin) / d;
            var b = (hi - origin) / d;
            near = MathF.Max(near, MathF.Min(a, b));
            far = MathF.Min(far, MathF.Max(a, b));
        }
        return near <= far ? anchor + delta * near : Vector2.Clamp(attach, min, max);
    }

    // Maps nearness to a 15-bit key that grows as the label gets farther,
    // so nearer labels sort first.
    static uint Farness(float nearness)
    {
        // Negating lets larger nearness give a smaller key. The sign flip makes unsigned order
        // follow float order. Shifting by 17 keeps 15 bits, so very close depths tie.
        var bits = BitConverter.SingleToUInt32Bits(-nearness);
        return ((bits & 0x80000000) != 0 ? ~bits : bits | 0x80000000u) >> 17;
    }

    void Grow()
    {
        // All per-candidate arrays grow together. The order and scratch arrays are not copied
        // because Order rewrites them.
        int capacity = Math.Max(64, _slots.Length * 2);
        Array.Resize(ref _slots, capacity);
        Array.Resize(ref _boxes, capacity);
        Array.Resize(ref _anchors, capacity);
        Array.Resize(ref _depths, capacity);
        Array.Resize(ref _candidatePriorities, capacity);
        Array.Resize(ref _keys, capacity);
        _order = new int[capacity];
        _scratchKeys = new uint[capacity];
        _scratchOrder = new int[capacity];
    }

    void Order(SceneLabels labels, LabelPlacementState state, int lowest, int highest)
    {
        // Key layout: priority rank from bit 16, "not shown last frame" at
        // bit 15, farness in the low 15 bits. A priority span wider than
        // 16 bits is first compacted into dense ranks.
        bool direct = highest - (long)lowest <= ushort.MaxValue;
        // Direct rank is highest - priority, at most 65535. Example: lowest -5, highest 100 gives
        // ranks 0..105. The long cast keeps the span check from overflowing.
        if (!direct) RankPriorities();
        for (int i = 0; i < _count; i++)
        {
            int priority = _candidatePriorities[i];
            uint rank = (uint)(direct ? highest - priority : _ranks[priority]);
            uint wasShown = state.WasShown(labels, _slots[i]) ? 0u : 1u;
            // _keys[i] must hold only the farness bits here; this adds the upper fields.
            _keys[i] |= (rank << 16) | (wasShown << 15);
            _order[i] = i;
        }
        RadixSort.Sort(_keys.AsSpan(0, _count), _order.AsSpan(0, _count),
            _scratchKeys, _scratchOrder);
    }

    void RankPriorities()
    {
        _ranks.Clear();
        for (int i = 0; i < _count; i++)
            _ranks.TryAdd(_candidatePriorities[i], 0);

        if (_priorities.Length < _ranks.Count)
            _priorities = new int[Math.Max(64, _ranks.Count * 2)];
        _ranks.Keys.CopyTo(_priorities, 0);
        var values = _priorities.AsSpan(0, _ranks.Count);
        values.Sort((a, b) => b.CompareTo(a));
        // Ranks are taken in descending priority. Past 65535 distinct values, the rest share the
        // last rank.
        for (int i = 0; i < values.Length; i++) _ranks[values[i]] = Math.Min(i, 65535);
    }

    void Keep(SceneLabels labels, in LabelView view, LabelPlacementState state, PlacedLabels placed)
    {
        // Acceptance is first come in sort order, so the grid starts empty on every call.
        _grid.Reset(view.Size);
        state.BeginShown(labels.Count);
        float margin = MarginPixels * view.DpiScale;
        foreach (int index in _order.AsSpan(0, _count))
        {
            var box = _boxes[index];
            var min = new Vector2(box.X, box.Y);
            var size = new Vector2(box.Z, box.W);
            if (!_grid.TryKeep(min, min + size, margin)) continue;
            int slot = _slots[index];
            // Assumes every candidate slot still holds a label.
            placed.Add(Placed(labels[slot]!.Value, slot, _anchors[index], _depths[index],
                min, size, view));
            state.MarkShown(slot);
        }
        state.EndShown(labels);

        // Highest-ranked boxes were accepted first; backends draw in list
        // order, so reverse it to draw those last.
        placed.Reverse();
    }

    static PlacedLabel Placed(Label label, int slot, Vector2 anchor, float anchorDepth,
        Vector2 boxMin, Vector2 boxSize, in LabelView view) =>
        new(slot, boxMin, boxSize, TextOrigin(boxMin, label.Style, view.DpiScale),
            anchor, anchorDepth,
            !HasLeader(in label) ? null : LeaderEnd(anchor,
                anchor + label.Offset * view.DpiScale, boxMin, boxMin + boxSize));
}
