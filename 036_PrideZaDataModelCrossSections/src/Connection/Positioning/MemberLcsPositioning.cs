/*
 * Places a plate in a member's local coordinate system by an offset and rotations about its axes.
 * The input method and normal vector are kept alongside.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// A plate placed in the coordinate system of a member.
/// </summary>
public record MemberLcsPositioning : PlatePositioning
{
    /// <summary>
    /// Marked Reference and typed MemberBase, as in MemberPositioning, rather than a member target.
    /// </summary>
    [Reference]
    public MemberBase? OnMember
    {
        get => GetRefNullable<MemberBase>();
        init => SetRef(value);
    }

    public Point3D Offset { get; init; }

    public Point3D Rotation { get; init; }

    public WorkPlaneMethod InputMethod { get; init; }

    public Vector3D NormalVector { get; init; }
}
