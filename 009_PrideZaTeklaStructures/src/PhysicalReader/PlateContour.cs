using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using SyneLin.OpenModel.Geometry2D;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // The outline of a plate face or a bent plate's sheet: its first closed round of corners, the
    // axes of its plane, and the outline drawn in that plane.
    internal static class PlateContour
    {
        // Corners closer than this, in millimetres, are one corner.
        private const double SamePoint = 0.01;

        /// <summary>The corners of the first round, each once.</summary>
        internal static List<IPoint3D> FirstClosedContour(IReadOnlyList<IPoint3D> points)
        {
            FindFirstClosedContour(points, out int openedAt, out int closedAt);
            return points.Skip(openedAt).Take(closedAt).ToList();
        }

        /// <summary>
        /// Where the first round opens, and how many corners it has before a corner comes round again;
        /// a list that never comes round is one round of all its points.
        /// </summary>
        internal static void FindFirstClosedContour(IReadOnlyList<IPoint3D> points, out int openedAt, out int closedAt)
        {
            for (int end = 1; end < points.Count; end++)
            {
                for (int start = 0; start < end; start++)
                {
                    if (Same(points[start], points[end]))
                    {
                        openedAt = start;
                        closedAt = end - start;
                        return;
                    }
                }
            }

            openedAt = 0;
            closedAt = points.Count;
        }

        /// <summary>X along the first edge, Z the outline's normal (counter-clockwise about it), Y = Z × X.</summary>
        internal static (Vector3D X, Vector3D Y, Vector3D Z) PlaneAxes(IReadOnlyList<IPoint3D> outline)
        {
            var x = new Vector3D(outline[1].X - outline[0].X, outline[1].Y - outline[0].Y, outline[1].Z - outline[0].Z).Normalize;
            double nx = 0, ny = 0, nz = 0;
            for (int i = 0; i < outline.Count; i++)
            {
                IPoint3D p = outline[i];
                IPoint3D q = outline[(i + 1) % outline.Count];
                nx += (p.Y - q.Y) * (p.Z + q.Z);
                ny += (p.Z - q.Z) * (p.X + q.X);
                nz += (p.X - q.X) * (p.Y + q.Y);
            }

            var z = new Vector3D(nx, ny, nz).Normalize;
            return (x, (z * x).Normalize, z);
        }

        /// <summary>
        /// The outline, given in millimetres, as a region in metres in the X and Y of the plane
        /// <paramref name="plane"/> (whose origin is in metres).
        /// </summary>
        internal static Region2D OutlineInPlane(Matrix44 plane, IReadOnlyList<IPoint3D> outlineMm)
        {
            var local = outlineMm
                .Select(p => plane.TransformToLCS(new Point3D(
                    TeklaUnits.MillimetresToMetres(p.X), TeklaUnits.MillimetresToMetres(p.Y), TeklaUnits.MillimetresToMetres(p.Z))))
                .Select(p => new Point2D { X = p.X, Y = p.Y })
                .ToList();

            var polyline = new PolyLine2D { StartPoint = local[0] };
            // The outline closes back at its first corner.
            foreach (var point in local.Skip(1).Append(local[0]))
            {
                polyline.Segments.Add(new LineSegment2D { EndPoint = new Point2D { X = point.X, Y = point.Y } });
            }

            return new Region2D { Outline = polyline };
        }

        private static bool Same(IPoint3D a, IPoint3D b) =>
            System.Math.Abs(a.X - b.X) < SamePoint && System.Math.Abs(a.Y - b.Y) < SamePoint && System.Math.Abs(a.Z - b.Z) < SamePoint;
    }
}
