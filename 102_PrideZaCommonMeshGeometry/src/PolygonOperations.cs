/*
 * Subtracts one set of polygons with holes from another. Coordinates are scaled onto Clipper's
 * integer grid, outers are added counterclockwise and holes clockwise, and a Difference is run
 * under the Positive fill rule. The resulting PolyTree is then walked back into Polygon2D values
 * in the caller's units. The one scale factor computed in Subtract is used for every conversion in
 * both directions.
 */
using IG = PrideZa.Geometry;
using static PrideZa.Geometry.Clipper.Clipper;

namespace PrideZa.Common.MeshGeometry;

/// <summary>Boolean operations on polygon sets, on top of Clipper.</summary>
public static class PolygonOperations
{
    /// <summary>Clipper works on integers; one tolerance spans this many grid units.</summary>
    private const double UnitsPerTolerance = 1024.0;

    /// <summary>
    /// Removes every cutter from every subject.
    /// </summary>
    public static IReadOnlyList<Polygon2D> Subtract(IReadOnlyList<Polygon2D> subjects, IReadOnlyList<Polygon2D> cutters, double tolerance)
    {
        ArgumentNullException.ThrowIfNull(subjects);
        ArgumentNullException.ThrowIfNull(cutters);
        Guard.ThrowIfNotPositive(tolerance, nameof(tolerance));

        // One grid unit is tolerance/1024. With tolerance 0.001 the scale is 1,024,000, so x = 2.5
        // lands on 2,560,000.
        double scale = UnitsPerTolerance / tolerance;
        Geometry.Clipper.Clipper clipper = new(Geometry.Clipper.ClipperOptions.StrictlySimple);
        foreach (Polygon2D polygon in subjects)
        {
            AddPolygon(clipper, polygon, Geometry.Clipper.PolyType.Subject, scale);
        }
        foreach (Polygon2D polygon in cutters)
        {
            AddPolygon(clipper, polygon, Geometry.Clipper.PolyType.Clip, scale);
        }

        Geometry.Clipper.PolyTree result = new();
        // Under Positive a point is filled when its winding number is above zero. A
        // counterclockwise outer adds one and a clockwise hole inside it takes one away, so
        // overlapping subjects stay filled and holes stay empty.
        clipper.Execute(Geometry.Clipper.ClipType.Difference, result, Geometry.Clipper.PolyFillType.Positive, Geometry.Clipper.PolyFillType.Positive);

        List<Polygon2D> polygons = [];
        AddOuters(result, scale, polygons);
        return polygons;
    }

    private static void AddPolygon(Geometry.Clipper.Clipper clipper, Polygon2D polygon, Geometry.Clipper.PolyType type, double scale)
    {
        _ = clipper.AddPath(ToPath(polygon.Outer, scale, true), type, true);
        foreach (IReadOnlyList<IG.Point2D> hole in polygon.Holes)
        {
            _ = clipper.AddPath(ToPath(hole, scale, false), type, true);
        }
    }

    /// <summary>Converts a ring to a Clipper path, forcing the requested orientation.</summary>
    private static List<IG.IntPoint2D> ToPath(IReadOnlyList<IG.Point2D> ring, double scale, bool counterClockwise)
    {
        List<IG.IntPoint2D> path = new(ring.Count);
        foreach (IG.Point2D point in ring)
        {
            path.Add(new IG.IntPoint2D((long)Math.Round(point.X * scale), (long)Math.Round(point.Y * scale)));
        }
        // Positive signed area counts as counterclockwise. The converted path is reversed only
        // when the ring's direction disagrees with the one requested, whatever direction the input
        // used.
        if ((Polygon2D.SignedArea(ring) > 0) != counterClockwise)
        {
            path.Reverse();
        }
        return path;
    }

    private static void AddOuters(Geometry.Clipper.PolyNode node, double scale, List<Polygon2D> result)
    {
        foreach (Geometry.Clipper.PolyNode child in node.Childs)
        {
            List<IReadOnlyList<IG.Point2D>> holes = [];
            foreach (Geometry.Clipper.PolyNode hole in child.Childs)
            {
                holes.Add(ToRing(hole.Contour, scale));
                // A hole's children are islands inside it. The recursion emits each island as its
                // own polygon, appended before the polygon that surrounds it.
                AddOuters(hole, scale, result);
            }
            result.Add(new Polygon2D(ToRing(child.Contour, scale), holes));
        }
    }

    private static List<IG.Point2D> ToRing(List<IG.IntPoint2D> contour, double scale)
    {
        return contour.Select(p => new IG.Point2D(p.X / scale, p.Y / scale)).ToList();
    }
}
