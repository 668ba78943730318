using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Connection.Loading;

/// <summary>
/// One load effect: the loads it puts on the members of the connection.
/// </summary>
public record LoadEffect : Entity
{
    public string Name { get; init; }

    public bool IsActive { get; init; }

    public string Description { get; init; }

    [Aggregate]
    public EntityList<MemberLoad> Members
    {
        get => GetRefList<MemberLoad>();
        init => SetRefList(value);
    }
}
