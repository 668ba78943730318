// Stand-in for devDept Eyeshot's geometry namespace (devDept.Geometry): points, vectors, planes, triangles and
// the 4x4 transformations the renderers place their entities with. The maths is real; nothing is drawn.
namespace devDept.Geometry
{
    public class Point2D
    {
        public Point2D() { }
        public Point2D(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class Point3D : IEquatable<Point3D>
    {
        public Point3D() { }
        public Point3D(double x, double y) : this(x, y, 0) { }
        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static Point3D Origin => new Point3D(0, 0, 0);

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double this[int index]
        {
            get => index switch { 0 => X, 1 => Y, 2 => Z, _ => throw new IndexOutOfRangeException() };
            set { switch (index) { case 0: X = value; break; case 1: Y = value; break; case 2: Z = value; break; default: throw new IndexOutOfRangeException(); } }
        }

        public double DistanceTo(Point3D other) => Distance(this, other);

        public static double Distance(Point3D a, Point3D b)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
            return Math.Sqrt((dx * dx) + (dy * dy) + (dz * dz));
        }

        public virtual void TransformBy(Transformation transformation)
        {
            var p = transformation * this;
            X = p.X; Y = p.Y; Z = p.Z;
        }

        public Point3D Clone() => new Point3D(X, Y, Z);

        public static Point3D operator +(Point3D p, Vector3D v) => new Point3D(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3D operator +(Point3D p, Point3D q) => new Point3D(p.X + q.X, p.Y + q.Y, p.Z + q.Z);
        public static Vector3D operator -(Point3D p, Point3D q) => new Vector3D(p.X - q.X, p.Y - q.Y, p.Z - q.Z);
        public static Point3D operator -(Point3D p, Vector3D v) => new Point3D(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Point3D operator *(Point3D p, double s) => new Point3D(p.X * s, p.Y * s, p.Z * s);
        public static Point3D operator *(double s, Point3D p) => new Point3D(p.X * s, p.Y * s, p.Z * s);
        public static Point3D operator /(Point3D p, double s) => new Point3D(p.X / s, p.Y / s, p.Z / s);

        public bool Equals(Point3D other) => other is not null && X == other.X && Y == other.Y && Z == other.Z;
        public override bool Equals(object obj) => obj is Point3D p && Equals(p);
        public override int GetHashCode() => HashCode.Combine(X, Y, Z);
        public override string ToString() => FormattableString.Invariant($"{X}, {Y}, {Z}");
    }

    public class Vector3D : Point3D
    {
        public Vector3D() { }
        public Vector3D(double x, double y, double z) : base(x, y, z) { }
        public Vector3D(Point3D from, Point3D to) : base(to.X - from.X, to.Y - from.Y, to.Z - from.Z) { }

        public static Vector3D AxisX => new Vector3D(1, 0, 0);
        public static Vector3D AxisY => new Vector3D(0, 1, 0);
        public static Vector3D AxisZ => new Vector3D(0, 0, 1);
        public static Vector3D AxisMinusX => new Vector3D(-1, 0, 0);
        public static Vector3D AxisMinusY => new Vector3D(0, -1, 0);
        public static Vector3D AxisMinusZ => new Vector3D(0, 0, -1);

        public double Length => Math.Sqrt((X * X) + (Y * Y) + (Z * Z));

        /// <summary>Scales the vector to unit length in place; a zero vector stays zero.</summary>
        public void Normalize()
        {
            double length = Length;
            if (length > 0)
            {
                X /= length; Y /= length; Z /= length;
            }
        }

        public Vector3D AsNormalized
        {
            get { var v = new Vector3D(X, Y, Z); v.Normalize(); return v; }
        }

        public void Negate() { X = -X; Y = -Y; Z = -Z; }

        public static double Dot(Vector3D a, Vector3D b) => (a.X * b.X) + (a.Y * b.Y) + (a.Z * b.Z);

        public static Vector3D Cross(Vector3D a, Vector3D b) =>
            new Vector3D((a.Y * b.Z) - (a.Z * b.Y), (a.Z * b.X) - (a.X * b.Z), (a.X * b.Y) - (a.Y * b.X));

        /// <summary>Transforms the direction only: the translation part of the matrix is left out.</summary>
        public override void TransformBy(Transformation transformation)
        {
            double x = (transformation[0, 0] * X) + (transformation[0, 1] * Y) + (transformation[0, 2] * Z);
            double y = (transformation[1, 0] * X) + (transformation[1, 1] * Y) + (transformation[1, 2] * Z);
            double z = (transformation[2, 0] * X) + (transformation[2, 1] * Y) + (transformation[2, 2] * Z);
            X = x; Y = y; Z = z;
        }

        public static Vector3D operator +(Vector3D a, Vector3D b) => new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3D operator -(Vector3D a, Vector3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3D operator -(Vector3D a) => new Vector3D(-a.X, -a.Y, -a.Z);
        public static Vector3D operator *(Vector3D v, double s) => new Vector3D(v.X * s, v.Y * s, v.Z * s);
        public static Vector3D operator *(double s, Vector3D v) => new Vector3D(v.X * s, v.Y * s, v.Z * s);
        public static Vector3D operator /(Vector3D v, double s) => new Vector3D(v.X / s, v.Y / s, v.Z / s);
    }

    /// <summary>A point carrying the colour a multicolour mesh shows at it.</summary>
    public class PointRGB : Point3D
    {
        public PointRGB(double x, double y, double z, System.Drawing.Color color) : base(x, y, z)
        {
            Color = color;
        }

        public System.Drawing.Color Color { get; set; }
    }

    /// <summary>A plane through <see cref="Origin"/> with unit normal <see cref="AxisZ"/>.</summary>
    public class Plane
    {
        public Plane(Point3D origin, Vector3D normal)
        {
            Origin = origin;
            AxisZ = normal.AsNormalized;
        }

        public Point3D Origin { get; }
        public Vector3D AxisZ { get; }
        public double D => -Vector3D.Dot(AxisZ, new Vector3D(Origin.X, Origin.Y, Origin.Z));

        /// <summary>Signed distance of <paramref name="point"/> from the plane along its normal.</summary>
        public double DistanceTo(Point3D point) => Vector3D.Dot(AxisZ, point - Origin);
    }

    /// <summary>Three vertex indices of a mesh triangle.</summary>
    public class IndexTriangle
    {
        public IndexTriangle(int v1, int v2, int v3) { V1 = v1; V2 = v2; V3 = v3; }
        public int V1 { get; set; }
        public int V2 { get; set; }
        public int V3 { get; set; }
    }

    /// <summary>Two vertex indices of a mesh edge.</summary>
    public class IndexLine
    {
        public IndexLine(int v1, int v2) { V1 = v1; V2 = v2; }
        public int V1 { get; set; }
        public int V2 { get; set; }
    }

    /// <summary>
    /// A 4x4 matrix acting on column vectors: a point p goes to M * (p, 1). Row 3 is (0, 0, 0, 1) for affine maps.
    /// </summary>
    public class Transformation
    {
        protected readonly double[,] _m = new double[4, 4];

        public Transformation()
        {
            Identity();
        }

        /// <summary>The frame with the given origin and axes: local (1,0,0) goes to origin + xAxis.</summary>
        public Transformation(Point3D origin, Vector3D xAxis, Vector3D yAxis, Vector3D zAxis)
        {
            Identity();
            _m[0, 0] = xAxis.X; _m[1, 0] = xAxis.Y; _m[2, 0] = xAxis.Z;
            _m[0, 1] = yAxis.X; _m[1, 1] = yAxis.Y; _m[2, 1] = yAxis.Z;
            _m[0, 2] = zAxis.X; _m[1, 2] = zAxis.Y; _m[2, 2] = zAxis.Z;
            _m[0, 3] = origin.X; _m[1, 3] = origin.Y; _m[2, 3] = origin.Z;
        }

        /// <summary>From 16 values in row order, or in column order when <paramref name="columnMajor"/> is set.</summary>
        public Transformation(double[] values, bool columnMajor)
        {
            if (values.Length != 16)
            {
                throw new ArgumentException("A transformation needs 16 values.", nameof(values));
            }

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    _m[i, j] = columnMajor ? values[(j * 4) + i] : values[(i * 4) + j];
                }
            }
        }

        public Transformation(double[,] values)
        {
            Array.Copy(values, _m, 16);
        }

        public double this[int row, int column]
        {
            get => _m[row, column];
            set => _m[row, column] = value;
        }

        public void Identity()
        {
            Array.Clear(_m);
            _m[0, 0] = _m[1, 1] = _m[2, 2] = _m[3, 3] = 1;
        }

        public bool IsIdentity()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (_m[i, j] != (i == j ? 1 : 0))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public Point3D Transform(Point3D p)
        {
            double x = (_m[0, 0] * p.X) + (_m[0, 1] * p.Y) + (_m[0, 2] * p.Z) + _m[0, 3];
            double y = (_m[1, 0] * p.X) + (_m[1, 1] * p.Y) + (_m[1, 2] * p.Z) + _m[1, 3];
            double z = (_m[2, 0] * p.X) + (_m[2, 1] * p.Y) + (_m[2, 2] * p.Z) + _m[2, 3];
            double w = (_m[3, 0] * p.X) + (_m[3, 1] * p.Y) + (_m[3, 2] * p.Z) + _m[3, 3];
            return w == 1 || w == 0 ? new Point3D(x, y, z) : new Point3D(x / w, y / w, z / w);
        }

        public double[,] ToArray() => (double[,])_m.Clone();

        public static Transformation operator *(Transformation a, Transformation b)
        {
            var result = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        sum += a._m[i, k] * b._m[k, j];
                    }

                    result[i, j] = sum;
                }
            }

            return new Transformation(result);
        }

        public static Point3D operator *(Transformation t, Point3D p) => t.Transform(p);

        public static Vector3D operator *(Transformation t, Vector3D v)
        {
            var copy = new Vector3D(v.X, v.Y, v.Z);
            copy.TransformBy(t);
            return copy;
        }
    }

    public class Translation : Transformation
    {
        public Translation(double dx, double dy, double dz)
        {
            _m[0, 3] = dx; _m[1, 3] = dy; _m[2, 3] = dz;
        }

        public Translation(Vector3D v) : this(v.X, v.Y, v.Z) { }
    }

    public class Scaling : Transformation
    {
        public Scaling(double sx, double sy, double sz)
        {
            _m[0, 0] = sx; _m[1, 1] = sy; _m[2, 2] = sz;
        }

        public Scaling(double s) : this(s, s, s) { }

        public Scaling(Point3D center, double sx, double sy, double sz)
            : this(sx, sy, sz)
        {
            _m[0, 3] = center.X * (1 - sx); _m[1, 3] = center.Y * (1 - sy); _m[2, 3] = center.Z * (1 - sz);
        }
    }

    /// <summary>A rotation by <c>angle</c> radians about an axis through the origin (right-hand rule).</summary>
    public class Rotation : Transformation
    {
        public Rotation(double angleInRadians, Vector3D axis)
            : this(angleInRadians, axis, Point3D.Origin)
        {
        }

        public Rotation(double angleInRadians, Vector3D axis, Point3D center)
        {
            var u = axis.AsNormalized;
            double c = Math.Cos(angleInRadians), s = Math.Sin(angleInRadians), t = 1 - c;
            _m[0, 0] = (t * u.X * u.X) + c; _m[0, 1] = (t * u.X * u.Y) - (s * u.Z); _m[0, 2] = (t * u.X * u.Z) + (s * u.Y);
            _m[1, 0] = (t * u.X * u.Y) + (s * u.Z); _m[1, 1] = (t * u.Y * u.Y) + c; _m[1, 2] = (t * u.Y * u.Z) - (s * u.X);
            _m[2, 0] = (t * u.X * u.Z) - (s * u.Y); _m[2, 1] = (t * u.Y * u.Z) + (s * u.X); _m[2, 2] = (t * u.Z * u.Z) + c;
            // Keeps the centre fixed: p' = R (p - c) + c.
            _m[0, 3] = center.X - ((_m[0, 0] * center.X) + (_m[0, 1] * center.Y) + (_m[0, 2] * center.Z));
            _m[1, 3] = center.Y - ((_m[1, 0] * center.X) + (_m[1, 1] * center.Y) + (_m[1, 2] * center.Z));
            _m[2, 3] = center.Z - ((_m[2, 0] * center.X) + (_m[2, 1] * center.Y) + (_m[2, 2] * center.Z));
        }
    }

    /// <summary>A rotation given as a unit quaternion (W + Xi + Yj + Zk).</summary>
    public class Quaternion
    {
        public Quaternion(double x, double y, double z, double w) { X = x; Y = y; Z = z; W = w; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double W { get; set; }
    }

    /// <summary>Angle constants (obsolete in the library: callers silence CS0618).</summary>
    [Obsolete("Use Math.PI.")]
    public static class Angle
    {
        public const double Pi = Math.PI;
    }
}
