namespace PrideZa.DataModel.Converters.Geometric.Position;

/// <summary>
/// The latest decided positions - or "not set", rather than none at all.
/// This holder is unsynchronized.
/// </summary>
public sealed class SegmentPositionSource
{
    /// <summary>What the model decided. <see cref="SegmentPositions.AsSourced"/> until set.</summary>
    public SegmentPositions Current { get; private set; } = SegmentPositions.AsSourced;

    public void Set(SegmentPositions positions) => Current = positions;

    /// <summary>
    /// Clearing returns to the shared "not set" instance rather than null, so readers of Current
    /// still get an answer.
    /// </summary>
    public void Clear() => Current = SegmentPositions.AsSourced;
}
