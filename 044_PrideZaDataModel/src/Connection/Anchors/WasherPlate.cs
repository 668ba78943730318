using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Fasteners;

namespace PrideZa.DataModel.Connection.Anchors;

/// <summary>
/// A cast-in anchor ending in a washer plate.
/// </summary>
public abstract record WasherPlate : Anchor
{
    public double AnchorLength { get; init; }

    /// <summary>
    /// Size of the washer plate: its side or its diameter [m].
    /// </summary>
    public double PlateSize { get; init; }

    [Reference]
    public AnchorAssembly? AnchorAssembly
    {
        get => GetRefNullable<AnchorAssembly>();
        init => SetRef(value);
    }

    public IReadOnlyList<FastenerPositionWithSlottedHoles>? UserPositions { get; init; }

    public IReadOnlyList<SlottedHole>? SlottedHoles { get; init; }
}
