namespace PrideZa.DataModel.Internal;

/// <summary>
/// Payload stored against a reference-index edge.
/// Describes the relationship one entity has towards another: its <see cref="RelationFlags"/> and a position.
/// </summary>
internal readonly struct RelationData(RelationFlags flags, int position)
{
    /// <summary>
    /// Storage reads the Aggregate bit here to find owners and to count aggregating parents.
    /// </summary>
    public RelationFlags Flags { get; } = flags;

    public int Position { get; } = position;
}
