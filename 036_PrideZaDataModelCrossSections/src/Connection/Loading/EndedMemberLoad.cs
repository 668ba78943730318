using PrideZa.DataModel.Attributes;

namespace PrideZa.DataModel.Connection.Loading;

/// <summary>
/// The load on a member that ends in the connection: one set of internal forces at its end.
/// </summary>
public record EndedMemberLoad : MemberLoad
{
    [Aggregate]
    public Load? Load
    {
        get => GetRefNullable<Load>();
        init => SetRef(value);
    }
}
