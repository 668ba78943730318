/*
 * Defines a work plane by one of the WorkPlaneMethod inputs. It holds the fields those methods may
 * draw on: member and plate targets to attach to, an origin with three rotations, a normal vector
 * and an offset. Angles are in radians and lengths in metres.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A work plane that other operations cut by or refer to [m, rad].
/// </summary>
public record WorkPlaneOperation : Operation
{
    public WorkPlaneMethod Method { get; init; }

    public WorkPlaneRelatedTo RelatedTo { get; init; }

    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// A PlateTarget names an operation and a plate index, counted from 1 as OperationPlates.Plates
    /// assigns it.
    /// </summary>
    [Aggregate]
    public PlateTarget? Plate
    {
        get => GetRefNullable<PlateTarget>();
        init => SetRef(value);
    }

    [Aggregate]
    public MemberTargetBase? RelatedMember
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    public Point3D Origin { get; init; }

    /// <summary>
    /// RotationX, RotationY and RotationZ are angles in radians about the x, y and z axes.
    /// </summary>
    public double RotationX { get; init; }

    public double RotationY { get; init; }

    public double RotationZ { get; init; }

    public Vector3D NormalVector { get; init; }

    public double OffsetX { get; init; }

    public bool IsFatigue { get; init; }

    public bool NearIntersection { get; init; }
}
