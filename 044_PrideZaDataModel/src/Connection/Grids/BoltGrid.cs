using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Fasteners;

namespace PrideZa.DataModel.Connection.Grids;

/// <summary>
/// A grid of bolts.
/// </summary>
public record BoltGrid : Entity
{
    [Reference]
    public BoltAssembly? BoltAssembly
    {
        get => GetRefNullable<BoltAssembly>();
        init => SetRef(value);
    }

    public FastenerGeometry Geometry { get; init; }

    public BoltShearTransfer ShearForceTransfer { get; init; }

    /// <summary>
    /// True when the grid was exploded into single bolts in the editor.
    /// </summary>
    public bool IsExploded { get; init; }

    /// <summary>
    /// Bolt positions placed by the user; null when the geometry places them.
    /// </summary>
    public IReadOnlyList<FastenerPositionWithSlottedHoles>? UserPositions { get; init; }

    public IReadOnlyList<SlottedHole>? SlottedHoles { get; init; }
}
