using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.Analytical.Entities;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// A named group of load items the connections are checked for.
/// </summary>
public record ResultClass : Entity
{
    public string Name { get; init; } = string.Empty;

    public string Description { get; init; } = string.Empty;

    [Aggregate]
    public EntityList<ResultClassItem> Items
    {
        get => GetRefList<ResultClassItem>();
        init => SetRefList(value);
    }
}

/// <summary>
/// One load item of a <see cref="ResultClass"/>.
/// </summary>
public record ResultClassItem : Entity
{
    [Loose]
    public Loading? LoadItem
    {
        get => GetRefNullable<Loading>();
        init => SetRef(value);
    }
}
