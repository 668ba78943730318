using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// An added member placed on a member, or on one of its plates.
/// </summary>
public record AddedMemberOnMemberPositioning : AddedMemberPositioning
{
    [Aggregate]
    public MemberTargetBase? OnMember
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public TargetBase? OnPlate
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// Index of the added member's plate that is placed [0 based].
    /// </summary>
    public int AddedMemberPlateIndex { get; init; }

    public PlateFunction MountType { get; init; }

    public Location MountLocation { get; init; }

    public int PlateEdgeIndex { get; init; }

    public double PositionX { get; init; }

    public double Rotation { get; init; }

    public double Pitch { get; init; }

    public Vector3D Eccentricity { get; init; }
}
