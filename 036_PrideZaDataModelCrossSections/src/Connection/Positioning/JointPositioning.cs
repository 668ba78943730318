using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// A plate placed at the joint, by an offset and rotations about the axes.
/// </summary>
public record JointPositioning : PlatePositioning
{
    public Point3D Offset { get; init; }

    public Point3D Rotation { get; init; }
}
