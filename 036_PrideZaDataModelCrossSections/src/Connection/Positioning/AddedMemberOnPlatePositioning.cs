/*
 * Places a member added by an operation on a plate target. The placement is given by the added
 * member's plate index, its mount function and location, an edge of the target plate, two in-plane
 * coordinates, rotation, pitch and eccentricity.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// An added member placed on a plate.
/// </summary>
public record AddedMemberOnPlatePositioning : AddedMemberPositioning
{
    [Aggregate]
    public TargetBase? OnPlate
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    public int AddedMemberPlateIndex { get; init; }

    public PlateFunction MountType { get; init; }

    public Location MountLocation { get; init; }

    public int PlateEdgeIndex { get; init; }

    public double PositionX { get; init; }

    /// <summary>
    /// AddedMemberOnMemberPositioning has only PositionX; a position on a plate adds this second
    /// coordinate.
    /// </summary>
    public double PositionY { get; init; }

    public double Rotation { get; init; }

    public double Pitch { get; init; }

    public Vector3D Eccentricity { get; init; }
}
