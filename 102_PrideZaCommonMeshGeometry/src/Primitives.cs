/*
 * Builds closed triangulated solids for a box, cylinder, cone, sphere and torus segment. Box and
 * Cylinder hand a 2D footprint to Extrusion.Extrude. The other shapes lay out rings of vertices in
 * a SolidBuilder, stitch neighbouring rings with quads or triangles, cap open ends with fans and
 * call Build. Build gives every triangle the one part id and reverses all windings if the signed
 * volume comes out negative. Segment counts below three are rejected, either directly or inside
 * RegularPolygon.
 */
using System.Buffers;
using System.Numerics;
using G = PrideZa.Geometry;

namespace PrideZa.Common.MeshGeometry;

/// <summary>Builders for the simple shapes of the scene.</summary>
public static class Primitives
{
    /// <summary>
    /// An axis-aligned box between two corners.
    /// </summary>
    public static Solid Box(G.Point3D min, G.Point3D max, uint partId)
    {
        // The negated comparisons also reject NaN coordinates, not only zero or reversed extents.
        if (!(max.X > min.X) || !(max.Y > min.Y) || !(max.Z > min.Z))
        {
            throw new ArgumentException("The box must have a positive size along every axis.", nameof(max));
        }
        // Corners run counterclockwise in XY. The footprint carries no z, so the translation below
        // lifts the extrusion by min.Z.
        Polygon2D footprint = new([new G.Point2D(min.X, min.Y), new G.Point2D(max.X, min.Y), new G.Point2D(max.X, max.Y), new G.Point2D(min.X, max.Y)]);
        return Extrusion
            .Extrude(footprint, new G.Vector3D(0, 0, max.Z - min.Z), partId)
            .Transformed(G.Matrix44.Translation(0, 0, min.Z));
    }

    public static Solid Cylinder(double radius, double height, int segments, uint partId)
    {
        Guard.ThrowIfNotPositive(radius, nameof(radius));
        Guard.ThrowIfNotPositive(height, nameof(height));
        return Extrusion.Extrude(new Polygon2D(RegularPolygon(radius, segments)), new G.Vector3D(0, 0, height), partId);
    }

    public static Solid Cone(double bottomRadius, double topRadius, double height, int segments, uint partId)
    {
        Guard.ThrowIfNotPositive(height, nameof(height));
        Guard.ThrowIfNegative(bottomRadius, nameof(bottomRadius));
        Guard.ThrowIfNegative(topRadius, nameof(topRadius));
        // Either radius may be zero, which collapses that ring to a single apex vertex, but not
        // both. The negated test also rejects NaN.
        if (!(bottomRadius + topRadius > 0))
        {
            throw new ArgumentException("At least one radius must be positive.");
        }
        G.Point2D[] directions = RegularPolygon(1, segments);
        SolidBuilder builder = new();
        int[] bottom = Ring(builder, directions, bottomRadius, 0);
        int[] top = Ring(builder, directions, topRadius, height);
        // With a zero radius the ring holds one index, so bottom[0] or top[0] is the apex and the
        // side becomes a triangle fan instead of quads.
        for (int j = 0; j < segments; j++)
        {
            int next = (j + 1) % segments;
            if (bottomRadius == 0)
            {
                builder.Triangle(bottom[0], top[next], top[j]);
            }
            else if (topRadius == 0)
            {
                builder.Triangle(bottom[j], bottom[next], top[0]);
            }
            else
            {
                builder.Quad(bottom[j], bottom[next], top[next], top[j]);
            }
        }
        // A single-vertex ring produces no fan triangles, so a pointed end gets no cap.
        Fan(builder, bottom, true);
        Fan(builder, top, false);
        return builder.Build(partId);
    }

    public static Solid Sphere(double radius, int segments, uint partId)
    {
        Guard.ThrowIfNotPositive(radius, nameof(radius));
        G.Point2D[] directions = RegularPolygon(1, segments);
        // RegularPolygon requires at least three segments, so rings is at least 2 and ring holds
        // at least one latitude ring. For example, segments = 8 gives rings = 4 and latitude rings
        // at phi = π/4, π/2 and 3π/4.
        int rings = Math.Max(2, segments / 2);
        SolidBuilder builder = new();
        int south = builder.Vertex(new G.Point3D(0, 0, -radius));
        int[][] ring = new int[rings - 1][];
        for (int i = 1; i < rings; i++)
        {
            // phi runs from the south pole. z = -radius·cos(phi) climbs from -radius toward
            // +radius, and the ring radius is radius·sin(phi).
            double phi = Math.PI * i / rings;
            ring[i - 1] = Ring(builder, directions, radius * Math.Sin(phi), -radius * Math.Cos(phi));
        }
        int north = builder.Vertex(new G.Point3D(0, 0, radius));
        for (int j = 0; j < segments; j++)
        {
            int next = (j + 1) % segments;
            // Triangles close each end onto a pole, and quads join consecutive latitude rings.
            builder.Triangle(south, ring[0][next], ring[0][j]);
            for (int i = 0; i < ring.Length - 1; i++)
            {
                builder.Quad(ring[i][j], ring[i][next], ring[i + 1][next], ring[i + 1][j]);
            }
            builder.Triangle(north, ring[^1][j], ring[^1][next]);
        }
        return builder.Build(partId);
    }

    public static Solid TorusSegment(double majorRadius, double minorRadius, double sweepAngle, int tubeSegments, int sweepSegments, uint partId)
    {
        Guard.ThrowIfNotPositive(minorRadius, nameof(minorRadius));
        if (!(majorRadius > minorRadius))
        {
            throw new ArgumentOutOfRangeException(nameof(majorRadius), "The major radius must exceed the minor radius.");
        }
        if (!(sweepAngle > 0) || !(sweepAngle <= 2 * Math.PI))
        {
            throw new ArgumentOutOfRangeException(nameof(sweepAngle));
        }
        ThrowIfTooFewSegments(tubeSegments, nameof(tubeSegments));
        ThrowIfTooFewSegments(sweepSegments, nameof(sweepSegments));
        G.Point2D[] tube = RegularPolygon(minorRadius, tubeSegments);
        // A full turn reuses the first cut as the last, so there are sweepSegments cuts. An open
        // sweep needs one extra cut to end exactly at sweepAngle.
        bool closed = sweepAngle >= 2 * Math.PI;
        int cuts = closed ? sweepSegments : sweepSegments + 1;
        SolidBuilder builder = new();
        int[][] cut = new int[cuts][];
        for (int i = 0; i < cuts; i++)
        {
            // In a closed torus i stops at sweepSegments - 1, so the last cut sits one step short
            // of 2π.
            double angle = sweepAngle * i / sweepSegments;
            G.Vector3D normal = new(Math.Cos(angle), Math.Sin(angle), 0);
            cut[i] = new int[tubeSegments];
            for (int j = 0; j < tubeSegments; j++)
            {
                // The tube circle lies in the plane of the radial direction and Z. With
                // majorRadius 5 and minorRadius 1, tube[0] = (1, 0) lands at radius 6 on z = 0.
                G.Point3D tubeAxis = new G.Point3D(0, 0, 0) + normal * (majorRadius + tube[j].X);
                cut[i][j] = builder.Vertex(tubeAxis + new G.Vector3D(0, 0, tube[j].Y));
            }
        }
        for (int i = 0; i < sweepSegments; i++)
        {
            int[] a = cut[i];
            // The modulo wraps only in the closed case, where i + 1 reaches cuts. In the open case
            // i + 1 never exceeds sweepSegments.
            int[] b = cut[(i + 1) % cuts];
            for (int j = 0; j < tubeSegments; j++)
            {
                int next = (j + 1) % tubeSegments;
                builder.Quad(a[j], a[next], b[next], b[j]);
            }
        }
        // Only an open sweep has end faces. The two fans take opposite orientations because the
        // end cuts face opposite ways.
        if (!closed)
        {
            Fan(builder, cut[0], true);
            Fan(builder, cut[^1], false);
        }
        return builder.Build(partId);
    }

    private static G.Point2D[] RegularPolygon(double radius, int segments)
    {
        ThrowIfTooFewSegments(segments, nameof(segments));
        G.Point2D[] points = new G.Point2D[segments];
        for (int i = 0; i < segments; i++)
        {
            // Vertices start on +X and advance counterclockwise. For four segments at radius 1
            // they are about (1,0), (0,1), (-1,0) and (0,-1).
            double angle = 2 * Math.PI * i / segments;
            points[i] = new G.Point2D(radius * Math.Cos(angle), radius * Math.Sin(angle));
        }
        return points;
    }

    private static int[] Ring(SolidBuilder builder, G.Point2D[] directions, double radius, double z)
    {
        // An exact zero yields one centre vertex instead of a ring, and the callers' == 0 tests
        // rely on this.
        if (radius == 0)
        {
            return [builder.Vertex(new G.Point3D(0, 0, z))];
        }
        int[] indices = new int[directions.Length];
        for (int i = 0; i < indices.Length; i++)
        {
            indices[i] = builder.Vertex(new G.Point3D(radius * directions[i].X, radius * directions[i].Y, z));
        }
        return indices;
    }

    /// <summary>Triangulates a cap over a ring of vertices, as a fan around the first one.</summary>
    private static void Fan(SolidBuilder builder, int[] ring, bool reversed)
    {
        // A ring of n vertices yields n - 2 triangles. reversed swaps the last two corners so the
        // cap faces the other way.
        for (int i = 1; i < ring.Length - 1; i++)
        {
            if (reversed)
            {
                builder.Triangle(ring[0], ring[i + 1], ring[i]);
            }
            else
            {
                builder.Triangle(ring[0], ring[i], ring[i + 1]);
            }
        }
    }

    private static void ThrowIfTooFewSegments(int segments, string parameterName)
    {
        if (segments < 3)
        {
            throw new ArgumentOutOfRangeException(parameterName, "At least three segments are needed.");
        }
    }
}
