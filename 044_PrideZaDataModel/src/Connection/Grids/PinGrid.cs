/*
 * A grid of pins that a fastener geometry lays out, referring to a Pin entity it does not
 * aggregate.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Fasteners;

namespace PrideZa.DataModel.Connection.Grids;

/// <summary>
/// A grid of pins.
/// </summary>
public record PinGrid : Entity
{
    [Reference]
    public Pin? Pin
    {
        get => GetRefNullable<Pin>();
        init => SetRef(value);
    }

    public FastenerGeometry Geometry { get; init; }

    public bool IsExploded { get; init; }

    /// <summary>
    /// These are plain positions, without the slotted holes that bolt grids carry.
    /// </summary>
    public IReadOnlyList<FastenerPosition>? UserPositions { get; init; }
}
