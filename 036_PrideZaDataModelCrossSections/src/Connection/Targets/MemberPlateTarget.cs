using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// A plate of a member's cross-section, by its index.
/// </summary>
public record MemberPlateTarget : TargetBase
{
    [Reference]
    public MemberBase? Member
    {
        get => GetRefNullable<MemberBase>();
        init => SetRef(value);
    }

    public int PlateIndex { get; init; }
}
