using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Converts world values into the single-precision values the GPU consumes.
/// <para>
/// World coordinates are doubles and can differ by orders of magnitude in one scene,
/// while a GPU vertex position is a float. Subtracting one origin per scene in double first
/// keeps these values near that origin, where a float has plenty of precision.
/// </para>
/// </summary>
public static class SceneSpace
{
	/// <summary>
	/// The origin is subtracted in double before the float cast. Near 100,000,000 a float can only
	/// step by 8 units, while the rebased value keeps its fraction.
	/// </summary>
	public static Vector3 Point( Point3D point, Point3D origin ) => Vector( point - origin );

	private static Vector3 Vector( Vector3D vector ) => new(
		( float ) vector.DirectionX,
		( float ) vector.DirectionY,
		( float ) vector.DirectionZ );

	/// <summary>
	/// Converts a world-to-world transform, rebased on <paramref name="origin" />.
	/// </summary>
	public static Matrix4x4 Transform( Matrix44 transform, Point3D origin )
	{
		var axisX = Vector( transform.AxisX );
		var axisY = Vector( transform.AxisY );
		var axisZ = Vector( transform.AxisZ );
		// Only the translation point is rebased. The axes are directions and are converted as they
		// are.
		var translation = Point( transform.Origin, origin );

		// Vectors are multiplied with Vector3.Transform, which reads a row-vector transform.
		return new Matrix4x4(
			axisX.X, axisX.Y, axisX.Z, 0,
			axisY.X, axisY.Y, axisY.Z, 0,
			axisZ.X, axisZ.Y, axisZ.Z, 0,
			translation.X, translation.Y, translation.Z, 1 );
	}

	/// <summary>
	/// Empty bounds stay empty instead of being shifted by the origin.
	/// </summary>
	internal static Bounds3 Bounds( WorldBounds bounds, Point3D origin ) => bounds.IsEmpty
		? Bounds3.Empty
		: new Bounds3( Point( bounds.Min, origin ), Point( bounds.Max, origin ) );

	/// <summary>
	/// Converts a plane of the half-space <c>Normal . point + D &gt;= 0</c>, rebased on <paramref name="origin" />.
	/// </summary>
	public static Plane Plane( Plane3D plane, Point3D origin )
	{
		var normal = Vector( plane.Normal );
		// The offset is computed in double before the cast. With normal (0, 0, 1), a point at z =
		// 5 and an origin at z = 2, the offset is 3, D is -3, and the kept side is z >= 3 in
		// rebased space.
		var offset = plane.Normal | (plane.Point - origin);

		// Plane.DotCoordinate is Normal . Position + D, so D is the negation of the offset above.
		return new Plane( normal, ( float ) -offset );
	}
}
