/*
 * Holds a contact between the connected items and a foundation block or concrete block, with a
 * PlateSide. Unlike AnchorGridOperation it has no grid or coordinate system. Its properties have
 * public setters.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A contact of the connected items with a foundation block or concrete block.
/// </summary>
public record ContactGridOperation : Operation
{
    [Aggregate]
    public EntityList<TargetBase> ConnectedItems
    {
        get => GetRefList<TargetBase>();
        set => SetRefList(value);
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
}
