using System;
using System.Collections.Generic;
using PrideZa.Geometry;
using devDept.Geometry;
using Point3D = PrideZa.Geometry.Point3D;
using IndexTriangle = devDept.Geometry.IndexTriangle;

namespace PrideZa.SteelCommon.Renderer3D.Renderers
{
    /// <summary>
    /// Builds the pair of single-unit arrow meshes used for load display:
    /// <list type="bullet">
    ///   <item><description><see cref="CircularArrow"/> — bent arrow following an arc.</description></item>
    ///   <item><description><see cref="FlatArrow"/> — flat straight arrow with its tip at the origin.</description></item>
    /// </list>
    /// </summary>
    public static class LoadArrowMeshes
    {
        /// <summary>Bent arrow following an arc of radius 0.5.</summary>
        public static UnitArrowMesh CircularArrow { get; } = CreateCircularArrowMesh();

        /// <summary>Flat straight arrow of unit length.</summary>
        public static UnitArrowMesh FlatArrow { get; } = CreateFlatArrowMesh();

        // Procedural circular bent-arrow mesh built on an arc of radius 0.5 in the XY plane.
        // Arrow body: 16 cross-sections rotated in equal steps along the arc; arrowhead:
        // 5 cross-sections tapering in depth, closed by a tip edge.
        private static UnitArrowMesh CreateCircularArrowMesh()
        {
            // Angle in radians between neighbouring cross-sections, used by both the body and the
            // head.
            var step = 0.1581704634619861;

            var points = new List<Point3D>();
            var triangles = new List<IndexTriangle>();

            // Section 0 sits at angle zero. Every section is four points in this order: outer and
            // inner at -Z, then inner and outer at +Z. The ring and cap triangles rely on that
            // order.
            points.Add(new Point3D(0, 0.5025, -0.1));
            points.Add(new Point3D(0, 0.4975, -0.1));
            points.Add(new Point3D(0, 0.4975, 0.1));
            points.Add(new Point3D(0, 0.5025, 0.1));

            // Rotate in the plane (Z stays the arrow depth).
            var outer = (0.0, 0.5025);
            var inner = (0.0, 0.4975);

            // Index of the first point of the previous section. AddRingTriangles joins it to the
            // four points just added at i + 4.
            int i = 0;
            for (int s = 0; s < 16; s++)
            {
                // Body sections are rotated step by step, so section k ends up at k × step.
                outer = Rotate(outer, step);
                inner = Rotate(inner, step);

                points.Add(new Point3D(outer.Item1, outer.Item2, -0.1));
                points.Add(new Point3D(inner.Item1, inner.Item2, -0.1));
                points.Add(new Point3D(inner.Item1, inner.Item2, 0.1));
                points.Add(new Point3D(outer.Item1, outer.Item2, 0.1));

                // Must run after the new section's points are added and before i moves on.
                AddRingTriangles(triangles, i);
                i += 4;
            }

            // Arrowhead: cross-sections tapering in depth.
            var t = 2.5307274153917776;
            // The start angle t equals 16 × step, so the first head section lies at the angle of
            // the last body section and widens the joint into the base of the head.
            double depth = 1;
            // Depth runs 1, 0.751, 0.502, 0.253, 0.004. The half-depth 0.2 × depth shrinks from
            // 0.2 to 0.0008 and the radial half-width 0.015 × depth from 0.015 to 0.00006, never
            // reaching zero.
            for (int s = 0; s < 5; s++)
            {
                // Head sections are rotated from the Y axis by the absolute angle t rather than
                // from the previous section.
                outer = Rotate((0.0, 0.5 + 0.015 * depth), t);
                inner = Rotate((0.0, 0.5 - 0.015 * depth), t);

                points.Add(new Point3D(outer.Item1, outer.Item2, -0.2 * depth));
                points.Add(new Point3D(inner.Item1, inner.Item2, -0.2 * depth));
                points.Add(new Point3D(inner.Item1, inner.Item2, 0.2 * depth));
                points.Add(new Point3D(outer.Item1, outer.Item2, 0.2 * depth));

                AddRingTriangles(triangles, i);
                depth -= 0.249;
                i += 4;
                t += step;
            }

            // Tip edge at Z = 0, at the angle of the last head section, since outer and inner
            // still hold its values. After the loop i points at that section, so the tip points
            // are i + 4 and i + 5.
            points.Add(new Point3D(outer.Item1, outer.Item2, 0));
            points.Add(new Point3D(inner.Item1, inner.Item2, 0));

            triangles.Add(new IndexTriangle(i + 1, i + 5, i + 2));
            triangles.Add(new IndexTriangle(i + 2, i + 5, i + 4));
            triangles.Add(new IndexTriangle(i + 3, i + 2, i + 4));
            triangles.Add(new IndexTriangle(i, i + 3, i + 4));
            triangles.Add(new IndexTriangle(i, i + 4, i + 1));
            triangles.Add(new IndexTriangle(i + 1, i + 4, i + 5));

            // Cap closing the start of the body.
            triangles.Add(new IndexTriangle(0, 1, 2));
            triangles.Add(new IndexTriangle(0, 2, 3));

            // 90 points in all: 4 at the start, 64 in the body, 20 in the head and 2 at the tip.
            return new UnitArrowMesh(points.ToArray(), triangles.ToArray());
        }

        // Flat arrow along Z: a shaft from Z = -1 to Z = -0.25 and an arrowhead with its tip
        // at the origin. Thickness along X, width along Y.
        private static UnitArrowMesh CreateFlatArrowMesh()
        {
            // The shaft is 0.01 thick and 0.2 wide. The head base widens to 0.4, then narrows to a
            // tip edge spanning the thickness.
            var points = new[]
            {
                // Shaft.
                new Point3D(0.005, -0.1, -1),
                new Point3D(0.005, 0.1, -1),
                new Point3D(-0.005, 0.1, -1),
                new Point3D(-0.005, -0.1, -1),
                new Point3D(0.005, -0.1, -0.25),
                new Point3D(0.005, 0.1, -0.25),
                new Point3D(-0.005, 0.1, -0.25),
                new Point3D(-0.005, -0.1, -0.25),

                // Arrowhead base.
                new Point3D(0.005, -0.2, -0.25),
                new Point3D(0.005, 0.2, -0.25),
                new Point3D(-0.005, 0.2, -0.25),
                new Point3D(-0.005, -0.2, -0.25),

                // Tip.
                new Point3D(0.005, 0, 0),
                new Point3D(-0.005, 0, 0),
            };

            var triangles = new[]
            {
                // Body.
                new IndexTriangle(0, 2, 1),
                new IndexTriangle(0, 3, 2),
                new IndexTriangle(0, 1, 5),
                new IndexTriangle(0, 5, 4),
                new IndexTriangle(4, 5, 12),
                new IndexTriangle(8, 4, 12),
                new IndexTriangle(5, 9, 12),
                new IndexTriangle(3, 6, 2),
                new IndexTriangle(3, 7, 6),
                new IndexTriangle(7, 13, 6),
                new IndexTriangle(11, 13, 7),
                new IndexTriangle(6, 13, 10),
                new IndexTriangle(1, 2, 5),
                new IndexTriangle(2, 6, 5),
                new IndexTriangle(5, 6, 9),
                new IndexTriangle(6, 10, 9),
                new IndexTriangle(9, 10, 13),
                new IndexTriangle(9, 13, 12),
                new IndexTriangle(0, 7, 3),
                new IndexTriangle(0, 4, 7),
                new IndexTriangle(4, 8, 7),
                new IndexTriangle(8, 11, 7),

                // Tip.
                new IndexTriangle(8, 12, 13),
                new IndexTriangle(8, 13, 11)
            };

            return new UnitArrowMesh(points, triangles);
        }

        /// <summary>
        /// Joins the section starting at index i to the next one at i + 4 with four quads of two
        /// triangles each.
        /// </summary>
        private static void AddRingTriangles(List<IndexTriangle> triangles, int i)
        {
            triangles.Add(new IndexTriangle(i + 3, i + 2, i + 6));
            triangles.Add(new IndexTriangle(i + 3, i + 6, i + 7));
            triangles.Add(new IndexTriangle(i + 1, i + 5, i + 2));
            triangles.Add(new IndexTriangle(i + 2, i + 5, i + 6));
            triangles.Add(new IndexTriangle(i, i + 3, i + 4));
            triangles.Add(new IndexTriangle(i + 3, i + 7, i + 4));
            triangles.Add(new IndexTriangle(i, i + 5, i + 1));
            triangles.Add(new IndexTriangle(i, i + 4, i + 5));
        }

        /// <summary>
        /// Rotates counter-clockwise about the origin by angle radians.
        /// </summary>
        private static (double, double) Rotate((double, double) point, double angle)
        {
            var cos = Math.Cos(angle);
            var sin = Math.Sin(angle);

            return (point.Item1 * cos - point.Item2 * sin, point.Item1 * sin + point.Item2 * cos);
        }
    }
}
