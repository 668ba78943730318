/*
 * Holds an anchor-grid operation: the items it connects, the anchor grid, the foundation or
 * concrete block the anchors go into, a plate side and the coordinate system. Every property has a
 * public setter, so the record can be changed after construction. Object values go through
 * Entity's reference helpers.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A grid of anchors into a foundation block or concrete block.
/// </summary>
public record AnchorGridOperation : Operation
{
    [Aggregate]
    public EntityList<TargetBase> ConnectedItems
    {
        get => GetRefList<TargetBase>();
        set => SetRefList(value);
    }

    [Aggregate]
    public AnchorGrid? AnchorGrid
    {
        get => GetRefNullable<AnchorGrid>();
        set => SetRef(value);
    }

    [Aggregate]
    public FoundationBlock? FoundationBlock
    {
        get => GetRefNullable<FoundationBlock>();
        set => SetRef(value);
    }

    public PlateSide PlateSide { get; set; }

    [Aggregate]
    public ConcreteBlockTarget? ConcreteBlock
    {
        get => GetRefNullable<ConcreteBlockTarget>();
        set => SetRef(value);
    }

    /// <summary>
    /// Tells whether CoordinateSystem is given by origin and axes or by four points.
    /// </summary>
    public DefinedBy DefinedBy { get; set; }

    public LocalCoordinateSystem CoordinateSystem { get; set; }
}
