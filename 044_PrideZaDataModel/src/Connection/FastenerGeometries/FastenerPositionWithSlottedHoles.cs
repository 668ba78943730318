namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// A user-placed fastener whose holes are slotted.
/// </summary>
public record FastenerPositionWithSlottedHoles : FastenerPosition
{
    public IReadOnlyList<SlottedHole>? SlottedHoles { get; init; }
}
