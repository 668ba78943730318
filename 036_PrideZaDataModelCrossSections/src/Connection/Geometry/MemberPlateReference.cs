using PrideZa.DataModel.Attributes;

namespace PrideZa.DataModel.Connection.Geometry;

/// <summary>
/// A plate of a member (by its index in the member's cross-section) and the side of it meant.
/// </summary>
public record MemberPlateReference : Entity
{
    [Reference]
    public MemberBase? Member
    {
        get => GetRefNullable<MemberBase>();
        init => SetRef(value);
    }

    public int PlateIndex { get; init; }

    public PlateSide Side { get; init; }
}
