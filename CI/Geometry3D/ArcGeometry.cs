using System;

namespace CI.Geometry3D
{
	/// <summary>
	/// The circle of a three-point arc: centre, radius, the plane axes and the swept angle.
	/// </summary>
	/// <remarks>
	/// AxisX points from the centre to the start point, AxisZ is the normal of the plane of the
	/// three points turned so that the arc runs counter-clockwise about it, AxisY = AxisZ × AxisX.
	/// A point of the arc at angle t from the start is Centre + Radius·(cos t·AxisX + sin t·AxisY),
	/// t running from 0 to <see cref="Sweep"/>.
	/// </remarks>
	internal readonly struct ArcGeometry
	{
		/// <summary>Tolerance used when none is given: the three points must span an area.</summary>
		internal const double DefaultTolerance = 1e-12;

		private ArcGeometry(Point3D centre, double radius, Vector3D axisX, Vector3D axisY, Vector3D axisZ, double sweep)
		{
			Centre = centre;
			Radius = radius;
			AxisX = axisX;
			AxisY = axisY;
			AxisZ = axisZ;
			Sweep = sweep;
		}

		internal Point3D Centre { get; }

		internal double Radius { get; }

		internal Vector3D AxisX { get; }

		internal Vector3D AxisY { get; }

		internal Vector3D AxisZ { get; }

		/// <summary>Angle swept from the start point to the end point, in (0, 2π].</summary>
		internal double Sweep { get; }

		/// <summary>Length of the arc.</summary>
		internal double Length => Radius * Sweep;

		/// <summary>The point of the arc at angle <paramref name="angle"/> from the start point.</summary>
		internal Point3D PointAt(double angle)
		{
			Vector3D v = (AxisX * Math.Cos(angle) + AxisY * Math.Sin(angle)) * Radius;
			return new Point3D(Centre.X + v.DirectionX, Centre.Y + v.DirectionY, Centre.Z + v.DirectionZ);
		}

		/// <summary>Unit tangent of the arc at angle <paramref name="angle"/>, in the direction it runs.</summary>
		internal Vector3D TangentAt(double angle) => AxisY * Math.Cos(angle) - AxisX * Math.Sin(angle);

		/// <summary>The circle of the arc; throws when its points lie on one line.</summary>
		internal static ArcGeometry Of(IArcSegment3D arc)
		{
			if (!TryOf(arc, DefaultTolerance, out ArcGeometry geometry))
			{
				throw new ArgumentException("The three points of the arc lie on one line.", nameof(arc));
			}

			return geometry;
		}

		/// <summary>The centre of the arc; false when its points lie on one line.</summary>
		internal static bool TryCentre(IArcSegment3D arc, double tolerance, out Point3D centre)
		{
			bool ok = TryOf(arc, tolerance, out ArcGeometry geometry);
			centre = geometry.Centre;
			return ok;
		}

		/// <summary>
		/// The circle through start, intermediate and end points; false when the points lie on one
		/// line, that is when |a × b| is within <paramref name="tolerance"/> times |a|·|b|.
		/// </summary>
		internal static bool TryOf(IArcSegment3D arc, double tolerance, out ArcGeometry geometry)
		{
			geometry = default;
			Point3D s = new Point3D(arc.StartPoint);
			Point3D m = new Point3D(arc.IntermedPoint);
			Point3D e = new Point3D(arc.EndPoint);
			Vector3D a = m - s;
			Vector3D b = e - s;
			Vector3D n = a * b;
			double nn = n | n;
			double la = a.Magnitude;
			double lb = b.Magnitude;
			if (la == 0.0 || lb == 0.0 || Math.Sqrt(nn) <= tolerance * la * lb || double.IsNaN(nn))
			{
				return false;
			}

			// Circumcentre of the triangle s, m, e.
			Vector3D toCentre = ((n * a) * (b | b) + (b * n) * (a | a)) * (1.0 / (2.0 * nn));
			var centre = new Point3D(s.X + toCentre.DirectionX, s.Y + toCentre.DirectionY, s.Z + toCentre.DirectionZ);
			double radius = toCentre.Magnitude;
			Vector3D axisZ = n * (1.0 / Math.Sqrt(nn));
			Vector3D axisX = (s - centre).Normalize;
			Vector3D axisY = axisZ * axisX;

			// With the normal taken from (m - s) × (e - s) the points s, m, e run counter-clockwise
			// about it, so the end angle measured from the start is the sweep.
			double sweep = AngleOf(e - centre, axisX, axisY);
			if (sweep <= 0.0)
			{
				sweep += 2.0 * Math.PI;
			}

			geometry = new ArcGeometry(centre, radius, axisX, axisY, axisZ, sweep);
			return true;
		}

		private static double AngleOf(Vector3D v, Vector3D axisX, Vector3D axisY)
		{
			double angle = Math.Atan2(v | axisY, v | axisX);
			return angle < 0.0 ? angle + 2.0 * Math.PI : angle;
		}
	}
}
