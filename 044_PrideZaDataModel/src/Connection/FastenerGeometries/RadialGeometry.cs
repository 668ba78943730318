using PrideZa.DataModel.Connection.Grids;

namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// Fasteners on circles.
/// </summary>
public sealed record RadialGeometry : FastenerGeometry
{
    public PolarBoltInputType PolarInput { get; init; }

    public GridPositions Radii { get; init; }

    /// <summary>
    /// Fasteners on each radius, when given by count.
    /// </summary>
    public PolarBoltCounts? Counts { get; init; }

    /// <summary>
    /// Angles between fasteners, when given by angle.
    /// </summary>
    public GridPositions? Angles { get; init; }
}
