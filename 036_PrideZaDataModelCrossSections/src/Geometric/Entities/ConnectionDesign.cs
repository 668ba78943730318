using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// The design of a connection: its operations in the order they are applied.
/// </summary>
public record ConnectionDesign : Entity
{
    [Aggregate]
    public EntityList<ConnectionDesignOperation> Operations
    {
        get => GetRefList<ConnectionDesignOperation>();
        init => SetRefList(value);
    }
}
