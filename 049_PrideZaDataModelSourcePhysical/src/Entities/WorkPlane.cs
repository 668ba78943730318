using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A plane through <see cref="PlanePoint"/> with the normal <see cref="NormalVector"/>, such as
/// the plane a member is cut by.
/// </summary>
public record WorkPlane : Entity
{
	/// <summary>
	/// Gets the name of the plane.
	/// </summary>
	public required string Name { get; init; }

	/// <summary>
	/// Gets a point of the plane.
	/// </summary>
	public Point3D PlanePoint { get; init; }

	/// <summary>
	/// Gets the normal of the plane.
	/// </summary>
	public Vector3D NormalVector { get; init; }
}
