/*
 * Places a plate on one plate of a member, chosen by index. Its function, location, position along
 * the member, pitch and rotation are then set.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// A plate placed on a plate of a member.
/// </summary>
public record MemberPositioning : PlatePositioning
{
    [Reference]
    public MemberBase? OnMember
    {
        get => GetRefNullable<MemberBase>();
        init => SetRef(value);
    }

    public int PlateOnMemberIndex { get; init; }

    public PlateFunction Function { get; init; }

    public Location Location { get; init; }

    /// <summary>
    /// Only one coordinate is stored; PlateOnPlatePositioning adds a PositionY.
    /// </summary>
    public double PositionX { get; init; }

    public double Pitch { get; init; }

    public double RotationAngle { get; init; }
}
