// Stand-in for System.Windows.Point, Vector and Rect of WPF's WindowsBase (the members CI.Geometry2D
// uses), with WPF's meaning: Point - Point is a Vector, Vector * Vector is the dot product.
using System;
using System.Globalization;

namespace System.Windows
{
	public struct Point : IEquatable<Point>
	{
		public Point(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public static Vector operator -(Point a, Point b) => new Vector(a.X - b.X, a.Y - b.Y);

		public static Point operator +(Point p, Vector v) => new Point(p.X + v.X, p.Y + v.Y);

		public static Point operator -(Point p, Vector v) => new Point(p.X - v.X, p.Y - v.Y);

		public static bool operator ==(Point a, Point b) => a.X == b.X && a.Y == b.Y;

		public static bool operator !=(Point a, Point b) => !(a == b);

		public static explicit operator Vector(Point p) => new Vector(p.X, p.Y);

		public bool Equals(Point other) => this == other;

		public override bool Equals(object obj) => obj is Point other && this == other;

		public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode();

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y);
	}

	public struct Vector : IEquatable<Vector>
	{
		public Vector(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Length => Math.Sqrt(X * X + Y * Y);

		public double LengthSquared => X * X + Y * Y;

		public void Normalize()
		{
			double length = Length;
			X /= length;
			Y /= length;
		}

		public void Negate()
		{
			X = -X;
			Y = -Y;
		}

		public static double CrossProduct(Vector a, Vector b) => a.X * b.Y - a.Y * b.X;

		/// <summary>The angle from <paramref name="a"/> to <paramref name="b"/> in degrees, counter-clockwise positive.</summary>
		public static double AngleBetween(Vector a, Vector b) =>
			Math.Atan2(CrossProduct(a, b), a * b) * (180.0 / Math.PI);

		public static Vector Multiply(Vector v, double k) => v * k;

		/// <summary>The dot product.</summary>
		public static double Multiply(Vector a, Vector b) => a * b;

		public static double operator *(Vector a, Vector b) => a.X * b.X + a.Y * b.Y;

		public static Vector operator *(Vector v, double k) => new Vector(v.X * k, v.Y * k);

		public static Vector operator *(double k, Vector v) => v * k;

		public static Vector operator /(Vector v, double k) => new Vector(v.X / k, v.Y / k);

		public static Vector operator +(Vector a, Vector b) => new Vector(a.X + b.X, a.Y + b.Y);

		public static Point operator +(Vector v, Point p) => new Point(p.X + v.X, p.Y + v.Y);

		public static Vector operator -(Vector a, Vector b) => new Vector(a.X - b.X, a.Y - b.Y);

		public static Vector operator -(Vector v) => new Vector(-v.X, -v.Y);

		public static bool operator ==(Vector a, Vector b) => a.X == b.X && a.Y == b.Y;

		public static bool operator !=(Vector a, Vector b) => !(a == b);

		public static explicit operator Point(Vector v) => new Point(v.X, v.Y);

		public bool Equals(Vector other) => this == other;

		public override bool Equals(object obj) => obj is Vector other && this == other;

		public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode();
	}

	/// <summary>An axis-aligned rectangle; <see cref="Empty"/> holds no point and grows by <see cref="Union(Point)"/> and <see cref="Union(Rect)"/>.</summary>
	public struct Rect
	{
		private double _x;
		private double _y;
		private double _width;
		private double _height;

		public Rect(double x, double y, double width, double height)
		{
			_x = x;
			_y = y;
			_width = width;
			_height = height;
		}

		public static Rect Empty => new Rect(double.PositiveInfinity, double.PositiveInfinity, double.NegativeInfinity, double.NegativeInfinity);

		public bool IsEmpty => _width < 0;

		public double X => _x;

		public double Y => _y;

		public double Width => _width;

		public double Height => _height;

		public double Left => _x;

		public double Top => _y;

		public double Right => IsEmpty ? double.NegativeInfinity : _x + _width;

		public double Bottom => IsEmpty ? double.NegativeInfinity : _y + _height;

		public Point TopLeft => new Point(Left, Top);

		public Point TopRight => new Point(Right, Top);

		public Point BottomLeft => new Point(Left, Bottom);

		public Point BottomRight => new Point(Right, Bottom);

		public void Union(Point point)
		{
			if (IsEmpty)
			{
				this = new Rect(point.X, point.Y, 0, 0);
				return;
			}

			double left = Math.Min(_x, point.X), top = Math.Min(_y, point.Y);
			double right = Math.Max(_x + _width, point.X), bottom = Math.Max(_y + _height, point.Y);
			this = new Rect(left, top, right - left, bottom - top);
		}

		public void Union(Rect rect)
		{
			if (rect.IsEmpty)
			{
				return;
			}

			Union(new Point(rect.X, rect.Y));
			Union(new Point(rect.X + rect.Width, rect.Y + rect.Height));
		}
	}
}
