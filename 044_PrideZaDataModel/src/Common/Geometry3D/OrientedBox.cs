namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// A box in any orientation: its centre, three mutually perpendicular unit axes and its half-extents along them.
/// </summary>
public readonly record struct OrientedBox(
    Point3D Center, Vector3D AxisU, Vector3D AxisV, Vector3D AxisW, double HalfU, double HalfV, double HalfW)
{
    /// <summary>Added to the products of the axes so that (nearly) parallel edges give no false separating axis.</summary>
    private const double ParallelEpsilon = 1e-12;

    /// <summary>
    /// Whether this box and <paramref name="other"/> overlap (touching counts), by the separating axis test over
    /// the faces of both boxes and the cross products of their edges.
    /// </summary>
    public bool Intersects(ref OrientedBox other)
    {
        Vector3D[] a = [AxisU, AxisV, AxisW];
        Vector3D[] b = [other.AxisU, other.AxisV, other.AxisW];
        double[] ea = [HalfU, HalfV, HalfW];
        double[] eb = [other.HalfU, other.HalfV, other.HalfW];

        // r[i, j] and its absolute value express the other box's axes in this box's frame.
        var r = new double[3, 3];
        var absR = new double[3, 3];
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                r[i, j] = Geometry3DMath.Dot(a[i], b[j]);
                absR[i, j] = Math.Abs(r[i, j]) + ParallelEpsilon;
            }
        }

        Vector3D d = Geometry3DMath.Subtract(other.Center, Center);
        double[] t = [Geometry3DMath.Dot(d, a[0]), Geometry3DMath.Dot(d, a[1]), Geometry3DMath.Dot(d, a[2])];

        // This box's face normals.
        for (int i = 0; i < 3; i++)
        {
            double rb = (eb[0] * absR[i, 0]) + (eb[1] * absR[i, 1]) + (eb[2] * absR[i, 2]);
            if (Math.Abs(t[i]) > ea[i] + rb)
            {
                return false;
            }
        }

        // The other box's face normals.
        for (int j = 0; j < 3; j++)
        {
            double ra = (ea[0] * absR[0, j]) + (ea[1] * absR[1, j]) + (ea[2] * absR[2, j]);
            double projected = (t[0] * r[0, j]) + (t[1] * r[1, j]) + (t[2] * r[2, j]);
            if (Math.Abs(projected) > ra + eb[j])
            {
                return false;
            }
        }

        // The cross products of an edge of each box.
        for (int i = 0; i < 3; i++)
        {
            int i1 = (i + 1) % 3, i2 = (i + 2) % 3;
            for (int j = 0; j < 3; j++)
            {
                int j1 = (j + 1) % 3, j2 = (j + 2) % 3;
                double ra = (ea[i1] * absR[i2, j]) + (ea[i2] * absR[i1, j]);
                double rb = (eb[j1] * absR[i, j2]) + (eb[j2] * absR[i, j1]);
                double projected = (t[i2] * r[i1, j]) - (t[i1] * r[i2, j]);
                if (Math.Abs(projected) > ra + rb)
                {
                    return false;
                }
            }
        }

        return true;
    }
}
