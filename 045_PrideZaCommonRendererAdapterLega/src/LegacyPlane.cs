using System;
using PrideZa.Geometry;
using CILegacyPlane = CI.GraphicModel.IPlane;

namespace PrideZa.Common.Renderer.Adapter.Legacy
{
    /// <summary>
    /// A read-only implementation of the legacy <see cref="CILegacyPlane"/>: built once from an origin
    /// and an orthonormal basis, it serves the basis vectors that legacy primitive providers use.
    /// </summary>
    internal sealed class LegacyPlane : CILegacyPlane
    {
        private readonly Point3D _origin;

        private LegacyPlane(Point3D origin, Vector3D x, Vector3D y, Vector3D z)
        {
            _origin = origin;
            X = x;
            Y = y;
            Z = z;
        }

        internal Vector3D X { get; }
        internal Vector3D Y { get; }
        internal Vector3D Z { get; }

        public CILegacyPlane XY => throw Unsupported.Member(nameof(XY));

        public CILegacyPlane YZ => throw Unsupported.Member(nameof(YZ));

        public CILegacyPlane ZX => throw Unsupported.Member(nameof(ZX));

        /// <summary>
        /// Each read builds a new legacy vector from the current basis.
        /// </summary>
        public CI.Geometry3D.Vector3D AxisX => Legacy(X);
        public CI.Geometry3D.Vector3D AxisY => Legacy(Y);
        public CI.Geometry3D.Vector3D AxisZ => Legacy(Z);

        /// <summary>
        /// The origin is fixed at construction; setting it is not supported.
        /// </summary>
        public CI.Geometry3D.IPoint3D Origin
        {
            get => new CI.Geometry3D.Point3D(_origin.X, _origin.Y, _origin.Z);
            set => throw Unsupported.Member(nameof(Origin));
        }

        /// <summary>An XY plane at <paramref name="origin"/> with the global axes as its basis.</summary>
        public static LegacyPlane XYAt(Point3D origin)
            => new LegacyPlane(origin, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1));

        /// <summary>
        /// A plane at <paramref name="origin"/> with the given <paramref name="normal"/> — used when no
        /// other plane is known. Deterministic, but the in-plane basis is only stable up to rotation
        /// about the normal.
        /// </summary>
        public static LegacyPlane Of(Point3D origin, Vector3D normal)
        {
            // The normal must be non-zero; the basis is built from its direction only.
            Vector3D z = normal.Normalize;
            double[] components = { z.DirectionX, z.DirectionY, z.DirectionZ };
            // Use the two largest components of the normal — a valid perpendicular is guaranteed.
            double absX = Math.Abs(components[0]), absY = Math.Abs(components[1]), absZ = Math.Abs(components[2]);
            // Ties resolve to fixed indices, so largest and second are always distinct and the
            // same normal always yields the same basis.
            int largest, second;
            if (absY > absX)
            {
                if (absZ > absY) { largest = 2; second = 1; }
                else { largest = 1; second = absZ >= absX ? 2 : 0; }
            }
            else if (absZ > absX) { largest = 2; second = 0; }
            else { largest = 0; second = absZ > absY ? 2 : 1; }
            double[] crossComponents = new double[3];
            // Swapping the two largest components and negating one gives a vector whose dot
            // product with the normal is zero. Using the largest components keeps it non-zero,
            // since a unit normal has one component of at least 1/√3. For normal (0, 0, 1) this
            // picks largest = 2 and second = 0, which gives x = (1, 0, 0).
            crossComponents[largest] = -components[second];
            crossComponents[second] = components[largest];
            Vector3D x = new Vector3D(crossComponents[0], crossComponents[1], crossComponents[2]).Normalize;
            Vector3D y = z * x;
            return new LegacyPlane(origin, x, y.Normalize, z);
        }

        /// <summary>
        /// A plane at <paramref name="origin"/> orthonormalised from <paramref name="axisX"/> and a
        /// <paramref name="axisY"/> whose component parallel to (non-unit) <paramref name="axisX"/> is
        /// projected away.
        /// </summary>
        public static LegacyPlane Of(Point3D origin, Vector3D axisX, Vector3D axisY)
        {
            Vector3D x = axisX.Normalize;
            // axisY must not be parallel to axisX, or the remainder after projection is zero.
            Vector3D y = (axisY - (axisY | x) * x).Normalize;
            // Normalising again keeps z unit length despite rounding in x and y.
            Vector3D z = (x * y).Normalize;
            return new LegacyPlane(origin, x, y, z);
        }

        public object Clone() => throw Unsupported.Member(nameof(Clone));
        public bool Flip() => throw Unsupported.Member(nameof(Flip));
        public bool IsValid() => throw Unsupported.Member(nameof(IsValid));
        public void Translate(double dx, double dy, double dz) => throw Unsupported.Member(nameof(Translate));
        public void UpdateEquation() => throw Unsupported.Member(nameof(UpdateEquation));

        private static CI.Geometry3D.Vector3D Legacy(Vector3D vector)
            => new CI.Geometry3D.Vector3D(vector.DirectionX, vector.DirectionY, vector.DirectionZ);
    }
}
