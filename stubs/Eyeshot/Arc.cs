// Stand-in for devDept Eyeshot's circular arc curve (devDept.Eyeshot.Entities.Arc), given by three points.
using devDept.Geometry;

namespace devDept.Eyeshot.Entities
{
    /// <summary>A circular arc from <see cref="StartPoint"/> through <see cref="MidPoint"/> to <see cref="EndPoint"/>.</summary>
    public class Arc : Entity, ICurve
    {
        /// <summary>Largest angle, in radians, between two consecutive chord points of <see cref="Vertices"/>.</summary>
        public const double DefaultAngularTolerance = Math.PI / 18;

        public Arc(Point3D start, Point3D mid, Point3D end)
        {
            StartPoint = start;
            MidPoint = mid;
            EndPoint = end;
        }

        public Point3D StartPoint { get; private set; }
        public Point3D MidPoint { get; private set; }
        public Point3D EndPoint { get; private set; }

        public Point3D[] Vertices => GetVertices(DefaultAngularTolerance);

        /// <summary>Chord points along the arc, at most <paramref name="angularTolerance"/> radians apart; the
        /// three points themselves when they are collinear.</summary>
        public Point3D[] GetVertices(double angularTolerance)
        {
            var a = MidPoint - StartPoint;
            var b = EndPoint - StartPoint;
            var normal = Vector3D.Cross(a, b);
            double n2 = Vector3D.Dot(normal, normal);
            if (!(n2 > 1e-18) || !(angularTolerance > 0))
            {
                return new[] { StartPoint, MidPoint, EndPoint };
            }

            // Circumcentre of the three points.
            var offset = (Vector3D.Cross(normal, a) * Vector3D.Dot(b, b) + Vector3D.Cross(b, normal) * Vector3D.Dot(a, a)) / (2 * n2);
            var centre = StartPoint + offset;
            var axis = normal.AsNormalized;
            var from = StartPoint - centre;
            var to = EndPoint - centre;
            double sweep = Math.Atan2(Vector3D.Dot(Vector3D.Cross(from, to), axis), Vector3D.Dot(from, to));
            if (sweep <= 0)
            {
                sweep += 2 * Math.PI;
            }

            int count = Math.Max(2, (int)Math.Ceiling(sweep / angularTolerance));
            var points = new Point3D[count + 1];
            points[0] = StartPoint;
            for (int i = 1; i < count; i++)
            {
                double angle = sweep * i / count;
                points[i] = centre + (from * Math.Cos(angle)) + (Vector3D.Cross(axis, from) * Math.Sin(angle));
            }

            points[count] = EndPoint;
            return points;
        }

        public override void TransformBy(Transformation transformation)
        {
            StartPoint = transformation * StartPoint;
            MidPoint = transformation * MidPoint;
            EndPoint = transformation * EndPoint;
        }
    }
}
