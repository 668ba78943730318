using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// A member of the connection.
/// </summary>
public record MemberTarget : MemberTargetBase
{
    [Reference]
    public MemberBase? Member
    {
        get => GetRefNullable<MemberBase>();
        init => SetRef(value);
    }
}
