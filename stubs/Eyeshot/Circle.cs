// Stand-in for devDept Eyeshot's circle curve (devDept.Eyeshot.Entities.Circle), given by its plane, centre and
// radius. It holds and transforms its geometry; nothing is drawn.
using devDept.Geometry;

namespace devDept.Eyeshot.Entities
{
    /// <summary>A full circle of <see cref="Radius"/> around <see cref="Center"/>, lying in <see cref="Plane"/>.</summary>
    public class Circle : Entity, ICurve
    {
        public Circle(Plane plane, Point3D center, double radius)
        {
            Plane = plane;
            Center = center;
            Radius = radius;
        }

        public Plane Plane { get; private set; }
        public Point3D Center { get; private set; }
        public double Radius { get; private set; }

        public Point3D[] Vertices => GetVertices(Arc.DefaultAngularTolerance);
        public Point3D StartPoint => Center + InPlaneAxis() * Radius;
        public Point3D EndPoint => StartPoint;

        /// <summary>Chord points around the circle, at most <paramref name="angularTolerance"/> radians apart; the
        /// last point repeats the first.</summary>
        public Point3D[] GetVertices(double angularTolerance)
        {
            var u = InPlaneAxis();
            var v = Vector3D.Cross(Plane.AxisZ, u);
            int count = Math.Max(3, (int)Math.Ceiling(2 * Math.PI / angularTolerance));
            var points = new Point3D[count + 1];
            for (int i = 0; i < count; i++)
            {
                double angle = 2 * Math.PI * i / count;
                points[i] = Center + (u * (Radius * Math.Cos(angle))) + (v * (Radius * Math.Sin(angle)));
            }

            points[count] = points[0];
            return points;
        }

        public override void TransformBy(Transformation transformation)
        {
            var radiusVector = transformation * (InPlaneAxis() * Radius);
            Center = transformation * Center;
            Radius = radiusVector.Length;
            Plane = new Plane(Center, transformation * Plane.AxisZ);
        }

        /// <summary>A unit vector in the circle's plane: the normal crossed with the global axis it is least
        /// parallel to.</summary>
        private Vector3D InPlaneAxis()
        {
            var n = Plane.AxisZ;
            var reference = Math.Abs(n.X) < 0.9 ? Vector3D.AxisX : Vector3D.AxisY;
            return Vector3D.Cross(n, reference).AsNormalized;
        }
    }
}
