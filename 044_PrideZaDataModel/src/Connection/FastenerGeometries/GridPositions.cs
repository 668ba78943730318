using System.Collections.Immutable;

namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// Groups of distances, each a run of values with how often each repeats.
/// </summary>
public sealed record GridPositions
{
    public ImmutableList<ImmutableList<RepeatedValue>> Values { get; init; }
}
