// Stand-in for Tekla.Structures.Geometry3d of the Tekla Open API: points, vectors, coordinate
// systems, planes, line segments and polygons, in millimetres.
using System;
using System.Collections;

namespace Tekla.Structures.Geometry3d
{
	public class Point
	{
		public Point()
		{
		}

		public Point(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public Point(Point point) : this(point.X, point.Y, point.Z)
		{
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }

		public override string ToString() => $"({X}, {Y}, {Z})";
	}

	public class Vector : Point
	{
		public Vector()
		{
		}

		public Vector(double x, double y, double z) : base(x, y, z)
		{
		}

		public Vector(Point point) : base(point)
		{
		}

		public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);

		/// <summary>Scales this vector to unit length; returns its length before.</summary>
		public double Normalize()
		{
			double length = GetLength();
			if (length > 0)
			{
				X /= length;
				Y /= length;
				Z /= length;
			}

			return length;
		}

		/// <summary>A unit vector of this direction; this vector is left as it is.</summary>
		public Vector GetNormal()
		{
			var normal = new Vector(this);
			normal.Normalize();
			return normal;
		}

		/// <summary>The angle to the other vector in radians, 0 to pi.</summary>
		public double GetAngleBetween(Vector other)
		{
			double lengths = GetLength() * other.GetLength();
			if (lengths == 0)
			{
				return 0;
			}

			return Math.Acos(Math.Max(-1, Math.Min(1, Dot(this, other) / lengths)));
		}

		public static Vector Cross(Vector a, Vector b) =>
			new Vector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

		public static double Dot(Vector a, Vector b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

		public static Vector operator +(Vector a, Vector b) => new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

		public static Vector operator -(Vector a, Vector b) => new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

		public static Vector operator *(Vector a, double k) => new Vector(a.X * k, a.Y * k, a.Z * k);
	}

	public class CoordinateSystem
	{
		public CoordinateSystem()
			: this(new Point(0, 0, 0), new Vector(1, 0, 0), new Vector(0, 1, 0))
		{
		}

		public CoordinateSystem(Point origin, Vector axisX, Vector axisY)
		{
			Origin = origin;
			AxisX = axisX;
			AxisY = axisY;
		}

		public Point Origin { get; set; }

		public Vector AxisX { get; set; }

		public Vector AxisY { get; set; }
	}

	public class GeometricPlane
	{
		public GeometricPlane(Point origin, Vector axisX, Vector axisY)
		{
			Origin = origin;
			Normal = Vector.Cross(axisX, axisY);
		}

		public Point Origin { get; set; }

		/// <summary>X × Y of the plane, not scaled.</summary>
		public Vector Normal { get; set; }
	}

	public class LineSegment
	{
		public LineSegment(Point point1, Point point2)
		{
			Point1 = point1;
			Point2 = point2;
		}

		public Point Point1 { get; set; }

		public Point Point2 { get; set; }
	}

	public class Polygon
	{
		public ArrayList Points { get; set; } = new ArrayList();
	}
}
