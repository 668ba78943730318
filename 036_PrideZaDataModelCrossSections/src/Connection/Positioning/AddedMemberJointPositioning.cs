using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// An added member placed at the joint by angles, an insert point and its own axes [rad, m].
/// </summary>
public record AddedMemberJointPositioning : AddedMemberPositioning
{
    public double AngleAlpha { get; init; }

    public double AngleBeta { get; init; }

    public double RotationRx { get; init; }

    public Point3D InsertPoint { get; init; }

    public Vector3D Eccentricity { get; init; }

    public StiffeningMemberPlacement PlacementDefinition { get; init; }

    public Vector3D AxisX { get; init; }

    public Vector3D AxisY { get; init; }

    public Vector3D AxisZ { get; init; }
}
