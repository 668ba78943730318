namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

/// <summary>
/// Small dense linear algebra in three dimensions: vectors are <c>double[3]</c>, matrices are
/// row-major <c>double[3,3]</c>. Every operation returns a new array and leaves its inputs as
/// they are, except the overloads that write into a caller-owned buffer.
/// </summary>
internal static class Vec
{
    /// <summary>The vector (x, y, z).</summary>
    public static double[] Of(double x, double y, double z) => new[] { x, y, z };

    public static double[] Copy(double[] v) => new[] { v[0], v[1], v[2] };

    public static double[,] Copy(double[,] m) => (double[,])m.Clone();

    public static double[] Add(double[] a, double[] b) => new[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };

    public static double[] Sub(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };

    public static double[] Scale(double[] v, double s) => new[] { v[0] * s, v[1] * s, v[2] * s };

    public static double[] Neg(double[] v) => new[] { -v[0], -v[1], -v[2] };

    public static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

    public static double[] Cross(double[] a, double[] b) => new[]
    {
        a[1] * b[2] - a[2] * b[1],
        a[2] * b[0] - a[0] * b[2],
        a[0] * b[1] - a[1] * b[0],
    };

    public static double Norm(double[] v) => Math.Sqrt(Dot(v, v));

    /// <summary>The unit vector along <paramref name="v"/>, or null when it has no direction.</summary>
    public static double[]? Unit(double[] v)
    {
        double n = Norm(v);
        return n > 1e-12 ? Scale(v, 1.0 / n) : null;
    }

    /// <summary>A unit vector normal to <paramref name="d"/>, taken from the global axis least aligned with it.</summary>
    public static double[] AnyNormal(double[] d)
    {
        double ax = Math.Abs(d[0]), ay = Math.Abs(d[1]), az = Math.Abs(d[2]);
        var e = ax <= ay && ax <= az ? Of(1, 0, 0) : ay <= az ? Of(0, 1, 0) : Of(0, 0, 1);
        var n = Cross(d, e);
        double l = Norm(n);
        return l > 0 ? Scale(n, 1.0 / l) : Of(1, 0, 0);
    }

    public static double[,] Identity() => new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };

    public static double[,] Transpose(double[,] m)
    {
        var t = new double[3, 3];
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
                t[i, j] = m[j, i];
        return t;
    }

    /// <summary>The matrix times the vector.</summary>
    public static double[] Mul(double[,] m, double[] v) => new[]
    {
        m[0, 0] * v[0] + m[0, 1] * v[1] + m[0, 2] * v[2],
        m[1, 0] * v[0] + m[1, 1] * v[1] + m[1, 2] * v[2],
        m[2, 0] * v[0] + m[2, 1] * v[1] + m[2, 2] * v[2],
    };

    /// <summary>The matrix product a·b.</summary>
    public static double[,] Mul(double[,] a, double[,] b)
    {
        var c = new double[3, 3];
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
                c[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j];
        return c;
    }

    /// <summary>
    /// <paramref name="v"/> turned right-handedly by <paramref name="angle"/> radians about the
    /// unit <paramref name="axis"/> (Rodrigues).
    /// </summary>
    public static double[] Rotate(double[] axis, double[] v, double angle)
    {
        double c = Math.Cos(angle), s = Math.Sin(angle), along = Dot(axis, v) * (1 - c);
        var k = Cross(axis, v);
        return new[]
        {
            v[0] * c + k[0] * s + axis[0] * along,
            v[1] * c + k[1] * s + axis[1] * along,
            v[2] * c + k[2] * s + axis[2] * along,
        };
    }

    /// <summary>The rotation matrix of <paramref name="angle"/> radians about the unit <paramref name="axis"/>.</summary>
    public static double[,] RotationAbout(double[] axis, double angle)
    {
        var r = new double[3, 3];
        RotationAbout(axis[0], axis[1], axis[2], angle, r);
        return r;
    }

    /// <summary>
    /// Writes the rotation of <paramref name="theta"/> radians about the unit axis (x, y, z) into
    /// <paramref name="rot"/>: R = I + sin θ K + (1 − cos θ) K², K the cross-product matrix of the axis.
    /// </summary>
    public static void RotationAbout(double x, double y, double z, double theta, double[,] rot)
    {
        double c = Math.Cos(theta), s = Math.Sin(theta), t = 1 - c;
        rot[0, 0] = c + x * x * t; rot[0, 1] = x * y * t - z * s; rot[0, 2] = x * z * t + y * s;
        rot[1, 0] = y * x * t + z * s; rot[1, 1] = c + y * y * t; rot[1, 2] = y * z * t - x * s;
        rot[2, 0] = z * x * t - y * s; rot[2, 1] = z * y * t + x * s; rot[2, 2] = c + z * z * t;
    }
}
