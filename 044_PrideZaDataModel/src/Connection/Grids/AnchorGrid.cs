/*
 * A grid of anchors that owns its anchor, which the fastener geometry places.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Anchors;
using PrideZa.DataModel.Connection.FastenerGeometries;

namespace PrideZa.DataModel.Connection.Grids;

/// <summary>
/// A grid of anchors.
/// </summary>
public record AnchorGrid : Entity
{
    /// <summary>
    /// Aggregate, unlike the Reference in bolt and pin grids, so removing the grid also removes the
    /// anchor.
    /// </summary>
    [Aggregate]
    public Anchor? Anchor
    {
        get => GetRefNullable<Anchor>();
        init => SetRef(value);
    }

    public FastenerGeometry Geometry { get; init; }

    public bool IsExploded { get; init; }
}
