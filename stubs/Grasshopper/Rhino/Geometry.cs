// Stand-in for RhinoCommon (Rhino.Geometry): points, vectors, lines, polylines, intervals, planes,
// transforms and bounding boxes with the plain vector algebra that the 103 components use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
    public struct Point3d : IEquatable<Point3d>
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3d(Point3d point) { X = point.X; Y = point.Y; Z = point.Z; }
        public Point3d(Vector3d vector) { X = vector.X; Y = vector.Y; Z = vector.Z; }
        public Point3d(Point4d point) { double w = point.W == 0 ? 1 : point.W; X = point.X / w; Y = point.Y / w; Z = point.Z / w; }

        public static Point3d Origin => new Point3d(0, 0, 0);
        public static Point3d Unset => new Point3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);
        public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y) && RhinoMath.IsValidDouble(Z);

        public double DistanceTo(Point3d other) => (this - other).Length;
        public double DistanceToSquared(Point3d other) => (this - other).SquareLength;

        public void Transform(Transform xform) { this = xform * this; }

        public bool EpsilonEquals(Point3d other, double epsilon) =>
            Math.Abs(X - other.X) <= epsilon && Math.Abs(Y - other.Y) <= epsilon && Math.Abs(Z - other.Z) <= epsilon;

        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator +(Point3d p, Point3d q) => new Point3d(p.X + q.X, p.Y + q.Y, p.Z + q.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Vector3d operator -(Point3d p, Point3d q) => new Vector3d(p.X - q.X, p.Y - q.Y, p.Z - q.Z);
        public static Point3d operator *(Point3d p, double t) => new Point3d(p.X * t, p.Y * t, p.Z * t);
        public static Point3d operator *(double t, Point3d p) => new Point3d(p.X * t, p.Y * t, p.Z * t);
        public static Point3d operator /(Point3d p, double t) => new Point3d(p.X / t, p.Y / t, p.Z / t);
        public static bool operator ==(Point3d a, Point3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Point3d a, Point3d b) => !(a == b);
        public static implicit operator Point3d(Vector3d v) => new Point3d(v.X, v.Y, v.Z);

        public bool Equals(Point3d other) => this == other;
        public override bool Equals(object obj) => obj is Point3d p && this == p;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        public override string ToString() => FormattableString.Invariant($"{X},{Y},{Z}");
    }

    public struct Point4d
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double W { get; set; }
        public Point4d(double x, double y, double z, double w) { X = x; Y = y; Z = z; W = w; }
    }

    public struct Point3f
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public Point3f(float x, float y, float z) { X = x; Y = y; Z = z; }
    }

    public struct Vector3d : IEquatable<Vector3d>
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Vector3d(Vector3d v) { X = v.X; Y = v.Y; Z = v.Z; }
        public Vector3d(Point3d p) { X = p.X; Y = p.Y; Z = p.Z; }

        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public static Vector3d Zero => new Vector3d(0, 0, 0);
        public static Vector3d Unset => new Vector3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double SquareLength => X * X + Y * Y + Z * Z;
        public bool IsUnitVector => Math.Abs(Length - 1.0) <= RhinoMath.SqrtEpsilon;
        public bool IsZero => X == 0 && Y == 0 && Z == 0;
        public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y) && RhinoMath.IsValidDouble(Z);

        public bool Unitize()
        {
            double l = Length;
            if (l <= 0 || !IsValid)
                return false;
            X /= l; Y /= l; Z /= l;
            return true;
        }

        public void Reverse() { X = -X; Y = -Y; Z = -Z; }
        public void Transform(Transform xform) { this = xform * this; }

        public static Vector3d CrossProduct(Vector3d a, Vector3d b) =>
            new Vector3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        public static double VectorAngle(Vector3d a, Vector3d b)
        {
            double la = a.Length, lb = b.Length;
            if (la == 0 || lb == 0)
                return RhinoMath.UnsetValue;
            double c = (a * b) / (la * lb);
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, c)));
        }

        /// <summary>1 parallel, -1 antiparallel, 0 neither (angle tolerance in radians).</summary>
        public int IsParallelTo(Vector3d other, double angleTolerance)
        {
            double angle = VectorAngle(this, other);
            if (angle == RhinoMath.UnsetValue)
                return 0;
            if (angle <= angleTolerance) return 1;
            if (Math.PI - angle <= angleTolerance) return -1;
            return 0;
        }

        public int IsParallelTo(Vector3d other) => IsParallelTo(other, Math.PI / 180.0);

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.X, -a.Y, -a.Z);
        public static Vector3d operator *(Vector3d a, double t) => new Vector3d(a.X * t, a.Y * t, a.Z * t);
        public static Vector3d operator *(double t, Vector3d a) => new Vector3d(a.X * t, a.Y * t, a.Z * t);
        public static Vector3d operator /(Vector3d a, double t) => new Vector3d(a.X / t, a.Y / t, a.Z / t);
        public static double operator *(Vector3d a, Vector3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        public static bool operator ==(Vector3d a, Vector3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Vector3d a, Vector3d b) => !(a == b);

        public bool Equals(Vector3d other) => this == other;
        public override bool Equals(object obj) => obj is Vector3d v && this == v;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        public override string ToString() => FormattableString.Invariant($"{X},{Y},{Z}");
    }

    public struct Interval
    {
        public double T0 { get; set; }
        public double T1 { get; set; }
        public Interval(double t0, double t1) { T0 = t0; T1 = t1; }

        public static Interval Unset => new Interval(RhinoMath.UnsetValue, RhinoMath.UnsetValue);
        public double Min => Math.Min(T0, T1);
        public double Max => Math.Max(T0, T1);
        public double Length => T1 - T0;
        public double Mid => (T0 + T1) / 2.0;
        public bool IsValid => RhinoMath.IsValidDouble(T0) && RhinoMath.IsValidDouble(T1);
        public double ParameterAt(double normalized) => T0 + normalized * (T1 - T0);
        public double NormalizedParameterAt(double t) => T1 == T0 ? 0 : (t - T0) / (T1 - T0);
        public bool IncludesParameter(double t) => IsValid && t >= Min && t <= Max;
        public bool IncludesParameter(double t, bool strict) => IsValid && (strict ? t > Min && t < Max : t >= Min && t <= Max);
        public static bool operator ==(Interval a, Interval b) => a.T0 == b.T0 && a.T1 == b.T1;
        public static bool operator !=(Interval a, Interval b) => !(a == b);
        public override bool Equals(object obj) => obj is Interval i && this == i;
        public override int GetHashCode() => T0.GetHashCode() ^ (T1.GetHashCode() * 397);
        public override string ToString() => FormattableString.Invariant($"{T0} To {T1}");
    }

    public struct Line
    {
        public Point3d From { get; set; }
        public Point3d To { get; set; }
        public Line(Point3d from, Point3d to) { From = from; To = to; }
        public Line(double x0, double y0, double z0, double x1, double y1, double z1) { From = new Point3d(x0, y0, z0); To = new Point3d(x1, y1, z1); }

        public double Length => From.DistanceTo(To);
        public Vector3d Direction => To - From;
        public Vector3d UnitTangent { get { var v = Direction; v.Unitize(); return v; } }
        public bool IsValid => From.IsValid && To.IsValid && From != To;
        public Point3d PointAt(double t) => From + (To - From) * t;
        public void Flip() { var f = From; From = To; To = f; }
        public bool Transform(Transform xform) { From = xform * From; To = xform * To; return true; }
        public double ClosestParameter(Point3d p)
        {
            var d = Direction;
            double l2 = d.SquareLength;
            return l2 == 0 ? 0 : ((p - From) * d) / l2;
        }
        public Point3d ClosestPoint(Point3d p, bool limitToFiniteSegment)
        {
            double t = ClosestParameter(p);
            if (limitToFiniteSegment) t = Math.Max(0, Math.Min(1, t));
            return PointAt(t);
        }
        public override string ToString() => $"{From} - {To}";
    }

    public class Polyline : List<Point3d>
    {
        public Polyline() { }
        public Polyline(IEnumerable<Point3d> points) : base(points) { }

        public bool IsValid => Count >= 2;
        public bool IsClosed => Count > 2 && this[0] == this[Count - 1];
        public int SegmentCount => Math.Max(0, Count - 1);
        public double Length { get { double l = 0; for (int i = 1; i < Count; i++) l += this[i - 1].DistanceTo(this[i]); return l; } }
        public Line[] GetSegments() => Enumerable.Range(0, SegmentCount).Select(i => new Line(this[i], this[i + 1])).ToArray();
        public Point3d First => this[0];
        public Point3d Last => this[Count - 1];
        public PolylineCurve ToPolylineCurve() => new PolylineCurve(this);
        public NurbsCurve ToNurbsCurve() => NurbsCurve.CreateFromPolyline(this);
        public bool Transform(Transform xform) { for (int i = 0; i < Count; i++) this[i] = xform * this[i]; return true; }
        public Polyline Duplicate() => new Polyline(this);
    }

    public struct Plane
    {
        Vector3d xAxis, yAxis, zAxis;
        public Point3d Origin { get; set; }
        public Vector3d XAxis { get => xAxis; set => xAxis = value; }
        public Vector3d YAxis { get => yAxis; set => yAxis = value; }
        public Vector3d ZAxis { get => zAxis; set => zAxis = value; }
        public Vector3d Normal => zAxis;

        public Plane(Point3d origin, Vector3d normal)
        {
            Origin = origin;
            zAxis = normal; zAxis.Unitize();
            Vector3d helper = Math.Abs(zAxis.Z) < 0.9 ? Vector3d.ZAxis : Vector3d.XAxis;
            xAxis = Vector3d.CrossProduct(helper, zAxis); xAxis.Unitize();
            yAxis = Vector3d.CrossProduct(zAxis, xAxis); yAxis.Unitize();
        }

        public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection)
        {
            Origin = origin;
            xAxis = xDirection; xAxis.Unitize();
            zAxis = Vector3d.CrossProduct(xDirection, yDirection); zAxis.Unitize();
            yAxis = Vector3d.CrossProduct(zAxis, xAxis); yAxis.Unitize();
        }

        public Plane(Point3d origin, Point3d xPoint, Point3d yPoint) : this(origin, xPoint - origin, yPoint - origin) { }

        public static Plane WorldXY => new Plane(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis);
        public bool IsValid => zAxis.IsValid && !zAxis.IsZero;
        public Point3d PointAt(double u, double v) => Origin + xAxis * u + yAxis * v;
        public double DistanceTo(Point3d p) => (p - Origin) * zAxis;
        public bool Transform(Transform xform)
        {
            var o = Origin;
            Origin = xform * o;
            xAxis = xform * xAxis; yAxis = xform * yAxis; zAxis = xform * zAxis;
            return true;
        }
        public bool ClosestParameter(Point3d p, out double s, out double t)
        {
            var d = p - Origin;
            s = d * xAxis; t = d * yAxis;
            return true;
        }

        /// <summary>Least-squares plane through the points (normal from Newell's method).</summary>
        public static PlaneFitResult FitPlaneToPoints(IEnumerable<Point3d> points, out Plane plane)
        {
            var pts = points.ToList();
            plane = new Plane();
            if (pts.Count < 3)
                return PlaneFitResult.Failure;
            var c = new Point3d(pts.Average(p => p.X), pts.Average(p => p.Y), pts.Average(p => p.Z));
            var n = new Vector3d();
            for (int i = 0; i < pts.Count; i++)
            {
                var a = pts[i] - c; var b = pts[(i + 1) % pts.Count] - c;
                n += Vector3d.CrossProduct(a, b);
            }
            if (n.IsZero)
                return PlaneFitResult.Failure;
            var fitted = new Plane(c, n);
            plane = fitted;
            return pts.All(p => Math.Abs(fitted.DistanceTo(p)) < 1e-9) ? PlaneFitResult.Success : PlaneFitResult.Inexact;
        }
    }

    public enum PlaneFitResult { Failure = -1, Success = 0, Inexact = 1 }

    public struct BoundingBox
    {
        public Point3d Min { get; set; }
        public Point3d Max { get; set; }
        public BoundingBox(Point3d min, Point3d max) { Min = min; Max = max; }
        /// <summary>
        /// An empty sequence makes the LINQ Min and Max calls throw InvalidOperationException here,
        /// whereas RhinoCommon returns an invalid (empty) box for no points.
        /// </summary>
        public BoundingBox(IEnumerable<Point3d> points)
        {
            var pts = points.ToList();
            Min = new Point3d(pts.Min(p => p.X), pts.Min(p => p.Y), pts.Min(p => p.Z));
            Max = new Point3d(pts.Max(p => p.X), pts.Max(p => p.Y), pts.Max(p => p.Z));
        }
        public static BoundingBox Empty => new BoundingBox(new Point3d(1, 1, 1), new Point3d(-1, -1, -1));
        public bool IsValid => Min.X <= Max.X && Min.Y <= Max.Y && Min.Z <= Max.Z;
        public Point3d Center => (Min + Max) / 2.0;
        public Vector3d Diagonal => Max - Min;
        public static BoundingBox Union(BoundingBox a, BoundingBox b)
        {
            if (!a.IsValid) return b;
            if (!b.IsValid) return a;
            return new BoundingBox(new[] { a.Min, a.Max, b.Min, b.Max });
        }
    }

    /// <summary>4x4 homogeneous transformation (row-major, column vectors).</summary>
    public struct Transform
    {
        public double M00, M01, M02, M03, M10, M11, M12, M13, M20, M21, M22, M23, M30, M31, M32, M33;

        public Transform(double diagonal)
        {
            this = default(Transform);
            M00 = M11 = M22 = M33 = diagonal;
        }

        public static Transform Identity => new Transform(1.0);
        public bool IsIdentity => this == Identity;
        /// <summary>
        /// This stub reports every matrix as valid, unlike RhinoCommon, which gives false when an
        /// entry is NaN, infinite or unset.
        /// </summary>
        public bool IsValid => true;

        public static Transform Scale(Point3d anchor, double scaleFactor)
        {
            var t = Identity;
            t.M00 = t.M11 = t.M22 = scaleFactor;
            t.M03 = anchor.X * (1 - scaleFactor);
            t.M13 = anchor.Y * (1 - scaleFactor);
            t.M23 = anchor.Z * (1 - scaleFactor);
            return t;
        }

        public static Transform Translation(Vector3d motion)
        {
            var t = Identity;
            t.M03 = motion.X; t.M13 = motion.Y; t.M23 = motion.Z;
            return t;
        }

        public static Transform Translation(double dx, double dy, double dz) => Translation(new Vector3d(dx, dy, dz));

        /// <summary>Rotation by <paramref name="angleRadians"/> about an axis through <paramref name="center"/> (Rodrigues).</summary>
        public static Transform Rotation(double angleRadians, Vector3d axis, Point3d center)
        {
            axis.Unitize();
            double c = Math.Cos(angleRadians), s = Math.Sin(angleRadians), k = 1 - c;
            double x = axis.X, y = axis.Y, z = axis.Z;
            var r = Identity;
            r.M00 = c + x * x * k; r.M01 = x * y * k - z * s; r.M02 = x * z * k + y * s;
            r.M10 = y * x * k + z * s; r.M11 = c + y * y * k; r.M12 = y * z * k - x * s;
            r.M20 = z * x * k - y * s; r.M21 = z * y * k + x * s; r.M22 = c + z * z * k;
            return Translation(new Vector3d(center)) * r * Translation(-new Vector3d(center));
        }

        /// <summary>Euler Z-Y-Z rotation: rotate alpha about Z, then beta about Y, then gamma about Z.</summary>
        public static Transform RotationZYZ(double alpha, double beta, double gamma)
        {
            var o = Point3d.Origin;
            return Rotation(gamma, Vector3d.ZAxis, o) * Rotation(beta, Vector3d.YAxis, o) * Rotation(alpha, Vector3d.ZAxis, o);
        }

        public static Transform operator *(Transform a, Transform b)
        {
            var m = new double[4, 4];
            var ma = a.ToArray(); var mb = b.ToArray();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += ma[i, k] * mb[k, j];
                    m[i, j] = s;
                }
            return FromArray(m);
        }

        public static Point3d operator *(Transform t, Point3d p)
        {
            double w = t.M30 * p.X + t.M31 * p.Y + t.M32 * p.Z + t.M33;
            if (w == 0) w = 1;
            return new Point3d(
                (t.M00 * p.X + t.M01 * p.Y + t.M02 * p.Z + t.M03) / w,
                (t.M10 * p.X + t.M11 * p.Y + t.M12 * p.Z + t.M13) / w,
                (t.M20 * p.X + t.M21 * p.Y + t.M22 * p.Z + t.M23) / w);
        }

        public static Vector3d operator *(Transform t, Vector3d v) => new Vector3d(
            t.M00 * v.X + t.M01 * v.Y + t.M02 * v.Z,
            t.M10 * v.X + t.M11 * v.Y + t.M12 * v.Z,
            t.M20 * v.X + t.M21 * v.Y + t.M22 * v.Z);

        public static bool operator ==(Transform a, Transform b)
        {
            var x = a.ToArray(); var y = b.ToArray();
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) if (x[i, j] != y[i, j]) return false;
            return true;
        }
        public static bool operator !=(Transform a, Transform b) => !(a == b);
        public override bool Equals(object obj) => obj is Transform t && this == t;
        public override int GetHashCode() => M00.GetHashCode() ^ M11.GetHashCode() ^ M22.GetHashCode() ^ M03.GetHashCode();

        double[,] ToArray() => new double[,] { { M00, M01, M02, M03 }, { M10, M11, M12, M13 }, { M20, M21, M22, M23 }, { M30, M31, M32, M33 } };
        static Transform FromArray(double[,] m) => new Transform
        {
            M00 = m[0, 0], M01 = m[0, 1], M02 = m[0, 2], M03 = m[0, 3],
            M10 = m[1, 0], M11 = m[1, 1], M12 = m[1, 2], M13 = m[1, 3],
            M20 = m[2, 0], M21 = m[2, 1], M22 = m[2, 2], M23 = m[2, 3],
            M30 = m[3, 0], M31 = m[3, 1], M32 = m[3, 2], M33 = m[3, 3],
        };
    }
}
