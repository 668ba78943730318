/*
 * Copies an IMatrix44's origin and its three axis directions, component by component, into a
 * CoordinateSystem for the scene view models.
 */
namespace PrideZa.SteelCommon.Scene3D;

using CI.Geometry3D;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using Point3D = PrideZa.Geometry.Point3D;
using Vector3D = PrideZa.Geometry.Vector3D;

public static class Matrix44SceneExtensions
{
	public static CoordinateSystem ToCoordinateSystem(this IMatrix44 matrix)
	{
		return new CoordinateSystem
		{
			Origin = new Point3D(matrix.Origin.X, matrix.Origin.Y, matrix.Origin.Z),
			AxisX = new Vector3D(matrix.AxisX.DirectionX, matrix.AxisX.DirectionY, matrix.AxisX.DirectionZ),
			AxisY = new Vector3D(matrix.AxisY.DirectionX, matrix.AxisY.DirectionY, matrix.AxisY.DirectionZ),
			AxisZ = new Vector3D(matrix.AxisZ.DirectionX, matrix.AxisZ.DirectionY, matrix.AxisZ.DirectionZ),
		};
	}
}
