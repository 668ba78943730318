/*
 * Copies the X, Y and Z of an exchange-model point into an internal point, and maps a null point
 * to the origin.
 */
using System;

namespace PrideZa.DataModel.Converters.Source.Geometry3D;

/// <summary>
/// Converter of <see cref="SyneLin.OpenModel.Geometry3D.Point3D"/> to <see cref="PrideZa.DataModel.Common.Geometry3D.Point3D"/>.
/// </summary>
public class Point3DConverter
{
	/// <summary>
	/// Converts a OpenModel point to a DataModel point.
	/// </summary>
	/// <param name="point">The point to convert.</param>
	/// <returns>The converted point.</returns>
	public PrideZa.DataModel.Common.Geometry3D.Point3D Convert(SyneLin.OpenModel.Geometry3D.Point3D? point)
	{
		// A null point is treated as (0,0,0), not as an error.
		if (point == null)
		{
			return new PrideZa.DataModel.Common.Geometry3D.Point3D(0,0,0);
		}
		return new PrideZa.DataModel.Common.Geometry3D.Point3D(point.X, point.Y, point.Z);
	}
}
