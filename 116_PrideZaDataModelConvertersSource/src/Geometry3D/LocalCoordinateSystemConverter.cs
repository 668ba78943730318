/*
 * Builds internal local coordinate systems from three kinds of input: explicit axis vectors, a
 * point with a named plane, or a tuple of a point and three vectors. Given vectors are scaled to
 * unit length, but are not made orthogonal to each other. Plane-based systems use fixed unit axes
 * placed at the converted point. The general overload dispatches by runtime type to the typed
 * overloads.
 */
using System;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.DataModel.Common.Geometry3D;
using Point3D = PrideZa.DataModel.Common.Geometry3D.Point3D;
using Vector3D = PrideZa.DataModel.Common.Geometry3D.Vector3D;

namespace PrideZa.DataModel.Converters.Source.Geometry3D;

/// <summary>
/// Converter of <see cref="CoordSystem"/> to <see cref="LocalCoordinateSystem"/>.
/// </summary>
public class LocalCoordinateSystemConverter : ISourceModelConverter<CoordSystem, LocalCoordinateSystem>
{
	private readonly Vector3DConverter _vector3DConverter;
	private readonly Point3DConverter _point3DConverter;

	/// <summary>
	/// Initializes a new instance of the <see cref="LocalCoordinateSystemConverter"/> class.
	/// </summary>
	/// <param name="vector3DConverter">The vector3D converter.</param>
	/// <param name="point3DConverter">The point3D converter.</param>
	public LocalCoordinateSystemConverter(Vector3DConverter vector3DConverter, Point3DConverter point3DConverter)
	{
		_vector3DConverter = vector3DConverter;
		_point3DConverter = point3DConverter;
	}

	/// <summary>
	/// Converts a generic <see cref="CoordSystem"/> to <see cref="LocalCoordinateSystem"/>.
	/// </summary>
	/// <param name="source">The source coordinate system.</param>
	/// <returns>The converted <see cref="LocalCoordinateSystem"/>.</returns>
	public LocalCoordinateSystem Convert(CoordSystem source)
	{
		// Only the vector-based and point-based subclasses are recognised. Any other CoordSystem
		// subclass throws NotSupportedException.
		LocalCoordinateSystem result = source switch
		{
			CoordSystemByVector vectorSystem => Convert(vectorSystem),
			CoordSystemByPoint pointSystem => Convert(pointSystem),
			_ => throw new NotSupportedException("Unsupported CoordSystem type: " + source.GetType().Name),
		};

		return result;
	}

	/// <summary>
	/// Converts a <see cref="CoordSystemByVector"/> to <see cref="LocalCoordinateSystem"/>.
	/// </summary>
	/// <param name="source">The source coordinate system by vector.</param>
	/// <returns>The converted <see cref="LocalCoordinateSystem"/>.</returns>
	public LocalCoordinateSystem Convert(CoordSystemByVector source)
	{
		if (source == null)
		{
			throw new ArgumentNullException(nameof(source));
		}

		// The vector form carries no position, so its origin is always (0,0,0). Each axis is
		// normalised independently of the others.
		return new LocalCoordinateSystem
		{
			Origin = new Point3D(0, 0, 0),
			XAxis = Normalize(_vector3DConverter.Convert(source.VecX)),
			YAxis = Normalize(_vector3DConverter.Convert(source.VecY)),
			ZAxis = Normalize(_vector3DConverter.Convert(source.VecZ)),
		};
	}

	/// <summary>
	/// Converts a <see cref="CoordSystemByPoint"/> to <see cref="LocalCoordinateSystem"/>.
	/// </summary>
	/// <param name="source">The source coordinate system by point.</param>
	/// <returns>The converted <see cref="LocalCoordinateSystem"/>.</returns>
	public LocalCoordinateSystem Convert(CoordSystemByPoint source)
	{
		if (source == null)
		{
			throw new ArgumentNullException(nameof(source));
		}

		// A null point converts to the origin, so the system is then placed at (0,0,0).
		var orig = _point3DConverter.Convert(source.Point);
		LocalCoordinateSystem local;
		switch (source.InPlane)
		{
			case SyneLin.OpenModel.Geometry3D.Plane.XY:

				local = new LocalCoordinateSystem
				{
					Origin = orig,
					XAxis = new Vector3D(1, 0, 0),
					YAxis = new Vector3D(0, 1, 0),
					ZAxis = new Vector3D(0, 0, 1),
				};
				break;
			// The axes are a cyclic shift of XY: local X is global Y, local Y is global Z, and
			// local Z is global X. X × Y still equals Z, so the system stays right-handed.
			case SyneLin.OpenModel.Geometry3D.Plane.YZ:

				local = new LocalCoordinateSystem
				{
					Origin = orig,
					XAxis = new Vector3D(0, 1, 0),
					YAxis = new Vector3D(0, 0, 1),
					ZAxis = new Vector3D(1, 0, 0),
				};
				break;
			// Local X is global Z, local Y is global X, and local Z is global Y. X × Y = (0,0,1) ×
			// (1,0,0) = (0,1,0), which equals Z, so the system stays right-handed.
			case SyneLin.OpenModel.Geometry3D.Plane.XZ:

				local = new LocalCoordinateSystem
				{
					Origin = orig,
					XAxis = new Vector3D(0, 0, 1),
					YAxis = new Vector3D(1, 0, 0),
					ZAxis = new Vector3D(0, 1, 0),
				};
				break;
			default:
				// Any plane value other than XY, YZ or XZ is rejected here.
				throw new NotSupportedException($"Unsupported plane value: {source.InPlane}");
		}

		return local;
	}

	/// <summary>
	/// Converts a tuple containing point, X vector, Y vector and Z vector to <see cref="LocalCoordinateSystem"/>.
	/// </summary>
	/// <param name="source">The source tuple.</param>
	/// <returns>The converted <see cref="LocalCoordinateSystem"/>.</returns>
	public LocalCoordinateSystem Convert((SyneLin.OpenModel.Geometry3D.Point3D, SyneLin.OpenModel.Geometry3D.Vector3D, SyneLin.OpenModel.Geometry3D.Vector3D, SyneLin.OpenModel.Geometry3D.Vector3D) source)
	{
		// Item1 is the origin, with null mapped to (0,0,0). Items 2 to 4 are the X, Y and Z axes,
		// each normalised separately.
		return new LocalCoordinateSystem
		{
			Origin = _point3DConverter.Convert(source.Item1),
			XAxis = Normalize(_vector3DConverter.Convert(source.Item2)),
			YAxis = Normalize(_vector3DConverter.Convert(source.Item3)),
			ZAxis = Normalize(_vector3DConverter.Convert(source.Item4)),
		};
	}

	private static Vector3D Normalize(Vector3D v)
	{
		// For example, (3,4,0) has length 5 and normalises to (0.6,0.8,0).
		double len = Math.Sqrt((v.X * v.X) + (v.Y * v.Y) + (v.Z * v.Z));
		// Written as a negated comparison so that a NaN length, for which every comparison is
		// false, also returns the vector unchanged.
		if (!(len > 1e-12)) // protect against near-zero-length vector
		{
			return v;
		}

		return new Vector3D(v.X / len, v.Y / len, v.Z / len);
	}
}
