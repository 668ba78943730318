using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// Connections designed together: the master connection and the connections that follow it.
/// </summary>
public record ConnectionGroup : Entity
{
    public string Name { get; init; }

    [Reference]
    public Connection? MasterConnection
    {
        get => GetRefNullable<Connection>();
        init => SetRef(value);
    }

    [Reference]
    public EntityList<Connection> ChildConnections
    {
        get => GetRefList<Connection>();
        init => SetRefList(value);
    }
}
