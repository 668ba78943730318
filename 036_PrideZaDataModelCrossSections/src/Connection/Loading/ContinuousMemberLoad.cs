using PrideZa.DataModel.Attributes;

namespace PrideZa.DataModel.Connection.Loading;

/// <summary>
/// The load on a member that runs through the connection: internal forces at its begin and at its end.
/// </summary>
public record ContinuousMemberLoad : MemberLoad
{
    [Aggregate]
    public Load? BeginLoad
    {
        get => GetRefNullable<Load>();
        init => SetRef(value);
    }

    [Aggregate]
    public Load? EndLoad
    {
        get => GetRefNullable<Load>();
        init => SetRef(value);
    }
}
