using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Connection;

/// <summary>
/// A connection project: the connections designed in it.
/// </summary>
public record Project : Entity
{
    public string Name { get; init; }

    [Aggregate]
    public EntityList<Connection> Connections
    {
        get => GetRefList<Connection>();
        init => SetRefList(value);
    }
}
