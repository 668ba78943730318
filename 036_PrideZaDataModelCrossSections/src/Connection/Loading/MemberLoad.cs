using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Connection.Loading;

/// <summary>
/// The load a load effect puts on one member.
/// </summary>
public abstract record MemberLoad : Entity
{
    [Reference]
    public MemberBase? Member
    {
        get => GetRefNullable<MemberBase>();
        init => SetRef(value);
    }
}
