/*
 * Describes a pin grid that passes through a list of connected items, with its layout, how it is
 * defined and its local coordinate system.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A grid of pins through the connected items.
/// </summary>
public record PinGridOperation : Operation
{
    /// <summary>
    /// ConnectedItems goes through the base's GetRefList and SetRefList, and the setter replaces
    /// the whole list. Every property here has a set accessor, so all of them can change after
    /// construction, unlike the init-only operations.
    /// </summary>
    [Aggregate]
    public EntityList<TargetBase> ConnectedItems
    {
        get => GetRefList<TargetBase>();
        set => SetRefList(value);
    }

    [Aggregate]
    public PinGrid? PinGrid
    {
        get => GetRefNullable<PinGrid>();
        set => SetRef(value);
    }

    public DefinedBy DefinedBy { get; set; }

    public LocalCoordinateSystem CoordinateSystem { get; set; }
}
