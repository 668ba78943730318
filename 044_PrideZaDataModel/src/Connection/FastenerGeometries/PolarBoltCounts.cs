using System.Collections.Immutable;

namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// Numbers of fasteners on the radii of a radial grid.
/// </summary>
public sealed record PolarBoltCounts
{
    public ImmutableList<int> Values { get; init; }
}
