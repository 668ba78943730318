using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.MeshGeometry.Triangulation;
using PrideZa.Geometry;

namespace PrideZa.Common.MeshGeometry;

using Point2D = PrideZa.Geometry.Point2D;
using Point3D = PrideZa.Geometry.Point3D;
using Vector3D = PrideZa.Geometry.Vector3D;

/// <summary>
/// Removes from a solid the material inside convex cutters, each an intersection of half-spaces,
/// and closes the openings with caps.
/// </summary>
internal sealed class ConvexCut
{
    /// <summary>Primitive faces of the surface, not yet merged; one planar polygon each.</summary>
    private readonly record struct Face(int[] Corners, uint PartId, bool IsCap);

    /// <summary>Positions of the solid, followed by the crossings the cut adds.</summary>
    private readonly List<Point3D> _positions;

    private readonly uint _capPartId;
    private readonly double _tolerance;

    /// <summary>Edges already cut, mapped to the position added on them.</summary>
    private readonly Dictionary<(int B, int E), int> _splits = new();

    /// <summary>Edges the current cutter split, forgotten when the cutter turns out to cut nothing,
    /// so the discarded positions are not left behind.</summary>
    private readonly List<(int B, int E)> _cutterSplits = new();

    private List<Face> _surface;

    /// <summary>Pieces outside the cutter that stay on the surface.</summary>
    private List<Face> _kept = new();

    /// <summary>Pieces inside the cutter - empty once a cutter turned out to cut nothing.</summary>
    private List<Face> _inside = new();

    public static Solid Apply(
        Solid solid,
        IReadOnlyList<IReadOnlyList<Plane3D>> cutters,
        uint capPartId,
        double tolerance)
    {
        ConvexCut? cut = null;
        var changed = false;
        foreach (var cutter in cutters)
        {
            // A cutter removes nothing when the whole solid lies on or outside one of its faces,
            // so it is skipped without building anything. Once a cut exists, its positions are
            // tested, crossings and unused ones included. Extra positions can only make the test
            // attempt a cutter that then cuts nothing.
            if (!cutter.Any(face => ((IReadOnlyList<Point3D>?)cut?._positions ?? solid.Positions).All(p => face.DistanceTo(p) >= -tolerance)))
            {
                cut ??= new ConvexCut(solid, capPartId, tolerance);
                changed |= cut.Remove(cutter);
            }
        }

        // When no cutter removed anything, the input solid itself is returned.
        return changed ? cut!.Finish() : solid;
    }

    private ConvexCut(Solid solid, uint capPartId, double tolerance)
    {
        _positions = solid.Positions.ToList();
        _capPartId = capPartId;
        _tolerance = tolerance;
        _surface = new List<Face>(solid.TriangleCount);
        for (var t = 0; t < solid.TriangleCount; t++)
        {
            _surface.Add(new Face(
                new[] { solid.Indices[3 * t], solid.Indices[3 * t + 1], solid.Indices[3 * t + 2] },
                solid.PartIds[t],
                IsCap: false));
        }
    }

    /// <summary>
    /// Removes the material inside one convex cutter. The surface is kept as planar polygons and
    /// converted to triangles only at the end. Returns whether the cutter removed anything.
    /// </summary>
    private bool Remove(IReadOnlyList<Plane3D> cutter)
    {
        // Each plane of the cutter narrows _inside to the pieces on its negative side. Whatever
        // lies outside any one plane moves to _kept.
        _inside = _surface;
        _kept = new List<Face>(_surface.Count);
        _cutterSplits.Clear();
        foreach (var face in cutter)
        {
            Split(face);
        }

        if (_inside.Count == 0)
        {
            // The surface keeps its uncut edges in this case. A later cutter crossing one of them
            // must compute its own point, not reuse one lying on this cutter's plane.
            foreach (var edge in _cutterSplits)
            {
                _splits.Remove(edge);
            }

            return false;
        }

        // The caps closed the removed piece; reversed, they close the material that remains.
        foreach (var cap in _inside)
        {
            if (cap.IsCap)
            {
                _kept.Add(cap with { Corners = cap.Corners.Reverse().ToArray(), IsCap = false });
            }
        }

        var surface = new List<Face>(_kept.Count);
        var loop = new List<int>();
        // A crossing may be missing from a neighbour that left _inside before its shared edge was
        // cut. Re-walking every edge through _splits puts the crossing into both faces, so they
        // share their corners.
        foreach (var face in _kept)
        {
            loop.Clear();
            for (var i = 0; i < face.Corners.Length; i++)
            {
                AddEdge(face.Corners[i], face.Corners[(i + 1) % face.Corners.Length], loop);
            }

            surface.Add(face with { Corners = loop.ToArray() });
        }

        _surface = surface;
        return true;
    }

    private void Split(Plane3D plane)
    {
        var distance = new List<double>(_positions.Count);
        var side = new List<sbyte>(_positions.Count);
        foreach (var point in _positions)
        {
            var d = plane.DistanceTo(point);
            distance.Add(d);
            // Positions within tolerance count as on the plane and go to both sides of a split.
            side.Add(d > _tolerance ? (sbyte)1 : (d < -_tolerance ? (sbyte)-1 : (sbyte)0));
        }

        var inside = new List<Face>(_inside.Count);
        var part = new List<int>();
        var top = new List<int>();
        foreach (var face in _inside)
        {
            bool below = false, above = false;
            foreach (var corner in face.Corners)
            {
                below |= side[corner] < 0;
                above |= side[corner] > 0;
            }

            if (!below && !above)
            {
                // Entirely within tolerance of the cutting plane: decided by which way the polygon
                // faces, measured from its corners.
                if ((Normal(face.Corners) | plane.Normal) < 0)
                {
                    Keep(face);
                }
                else
                {
                    inside.Add(face);
                }

                continue;
            }

            if (!below)
            {
                Keep(face);
                continue;
            }

            if (!above)
            {
                inside.Add(face);
                continue;
            }

            part.Clear();
            top.Clear();
            for (var i = 0; i < face.Corners.Length; i++)
            {
                var begin = face.Corners[i];
                var end = face.Corners[(i + 1) % face.Corners.Length];
                // Corners on the plane go to both pieces. Only edges whose ends lie strictly on
                // opposite sides get a crossing.
                if (side[begin] <= 0)
                {
                    part.Add(begin);
                }

                if (side[begin] >= 0)
                {
                    top.Add(begin);
                }

                if (side[begin] * side[end] < 0)
                {
                    var cut = Crossing(begin, end, distance, side);
                    part.Add(cut);
                    top.Add(cut);
                }
            }

            // The negative piece stays in play for the next plane, while the other leaves this
            // cutter for good.
            inside.Add(face with { Corners = part.ToArray() });
            Keep(face with { Corners = top.ToArray() });
        }

        inside.AddRange(Cap(inside, side, plane));
        _inside = inside;
    }

    private void Keep(Face face)
    {
        // A cap pushed outside by a later plane of the same cutter bounds nothing that remains, so
        // it is dropped.
        if (!face.IsCap)
        {
            _kept.Add(face);
        }
    }

    /// <summary>
    /// The position where an edge crosses the plane, shared by every face on that edge,
    /// so a crack between them cannot open.
    /// </summary>
    private int Crossing(int v, int w, List<double> distance, List<sbyte> side)
    {
        // Ordering the pair lets both faces of the edge find one key. Because t is measured from
        // the lower index, the point does not depend on which way a face walks the edge.
        var key = (Math.Min(v, w), Math.Max(v, w));
        if (_splits.TryGetValue(key, out var index))
        {
            return index;
        }

        // The ends lie strictly on opposite sides, so the denominator is never zero and t falls
        // between 0 and 1. For distances 2 and -1, t = 2/3.
        var t = distance[key.Item1] / (distance[key.Item1] - distance[key.Item2]);
        _positions.Add(_positions[key.Item1] + (_positions[key.Item2] - _positions[key.Item1]) * t);
        // The new position lies on the plane, and extending both lists keeps them indexed like
        // _positions.
        distance.Add(0);
        side.Add(0);
        index = _positions.Count - 1;
        _splits.Add(key, index);
        _cutterSplits.Add(key);
        return index;
    }

    /// <summary>
    /// Closes the opening the cutting plane leaves in the inside pieces with convex cap polygons
    /// lying in the plane.
    /// </summary>
    private List<Face> Cap(List<Face> inside, List<sbyte> side, Plane3D plane)
    {
        var boundary = new List<(int B, int E)>();
        foreach (var (v, w) in OpenEdges(inside.SelectMany(face => Edges(face.Corners))))
        {
            if (side[v] == 0 && side[w] == 0)
            {
                // Reversed, the boundary runs against the open edges, so the caps wind to close
                // the inside piece.
                boundary.Add((w, v));
            }
        }

        var faces = new List<Face>();
        // Fewer than three edges cannot enclose an area.
        if (boundary.Count < 3)
        {
            return faces;
        }

        // Sorting fixes the order the edges reach Loops, whatever order the faces gave them.
        boundary.Sort();
        var section = new PlaneSection(_positions, plane);
        foreach (var (outer, holes) in section.Regions(section.Loops(boundary)))
        {
            foreach (var convex in section.ConvexPieces(outer, holes, _tolerance))
            {
                faces.Add(new Face(convex, _capPartId, IsCap: true));
            }
        }

        return faces;
    }

    /// <summary>Triangulates the surface and keeps only the positions the triangles use.</summary>
    private Solid Finish()
    {
        var indices = new List<int>(3 * _surface.Count);
        var partIds = new List<uint>(_surface.Count);
        foreach (var face in _surface)
        {
            var corners = face.Corners;
            var start = indices.Count;
            if (corners.Length == 3 || !TriangulateFace(corners, indices))
            {
                // Triangles, and polygons that cannot be triangulated in their plane, are fanned
                // from their first corner.
                for (var i = 1; i + 1 < corners.Length; i++)
                {
                    indices.AddRange([corners[0], corners[i], corners[i + 1]]);
                }
            }

            // One part id is added per triangle produced, whether by ear clipping or by the fan.
            for (var i = start; i < indices.Count; i += 3)
            {
                partIds.Add(face.PartId);
            }
        }

        // Renumber the positions the triangles use, in order of first use.
        var remap = new int[_positions.Count];
        // Positions no triangle uses, such as those only on removed pieces, are dropped.
        Array.Fill(remap, -1);
        var positions = new List<Point3D>();
        var triangles = new int[indices.Count];
        for (var i = 0; i < triangles.Length; i++)
        {
            var index = indices[i];
            if (remap[index] < 0)
            {
                remap[index] = positions.Count;
                positions.Add(_positions[index]);
            }

            triangles[i] = remap[index];
        }

        return new Solid(positions.ToArray(), triangles, partIds.ToArray());
    }

    /// <summary>Triangulates a planar polygon through its own plane coordinates.</summary>
    private bool TriangulateFace(IReadOnlyList<int> polygon, List<int> indices)
    {
        var origin = _positions[polygon[0]];
        var normal = Normal(polygon);
        var norm = normal.Magnitude;
        // This is also false for a NaN magnitude, and the degenerate polygon then falls back to
        // the fan.
        if (!(norm > 0))
        {
            return false;
        }

        var (u, v) = PlaneSection.Basis(normal * (1 / norm));
        var flat = new Point2D[polygon.Count];
        for (var i = 0; i < flat.Length; i++)
        {
            var offset = _positions[polygon[i]] - origin;
            flat[i] = new Point2D(offset | u, offset | v);
        }

        // EarClipper returns indices into flat, which match positions in polygon.
        foreach (var i in EarClipper.Triangulate(flat, Enumerable.Range(0, flat.Length).ToArray(), []))
        {
            indices.Add(polygon[i]);
        }

        return true;
    }

    /// <summary>Twice a polygon's area vector, pointing to the side its winding faces.</summary>
    private Vector3D Normal(IReadOnlyList<int> corners)
    {
        var origin = _positions[corners[0]];
        var normal = new Vector3D(0, 0, 0);
        for (var i = 1; i + 1 < corners.Count; i++)
        {
            // For corners (0,0,0), (1,0,0), (0,1,0) the sum is (0,0,1), twice the triangle's area
            // of 0.5.
            normal += (_positions[corners[i]] - origin) * (_positions[corners[i + 1]] - origin);
        }

        return normal;
    }

    private void AddEdge(int from, int to, List<int> polygon)
    {
        // A split edge may have had its halves split again, so each half is looked up in turn.
        // Only from is added and to is left for the next edge, so no corner repeats.
        if (_splits.TryGetValue((Math.Min(from, to), Math.Max(from, to)), out var split))
        {
            AddEdge(from, split, polygon);
            AddEdge(split, to, polygon);
        }
        else
        {
            polygon.Add(from);
        }
    }

    private static IEnumerable<(int B, int E)> Edges(int[] corners)
    {
        for (var i = 0; i < corners.Length; i++)
        {
            yield return (corners[i], corners[(i + 1) % corners.Length]);
        }
    }

    /// <summary>Edges not matched by an opposite edge, walked as their faces use them.</summary>
    private static List<(int B, int E)> OpenEdges(IEnumerable<(int B, int E)> edges)
    {
        var used = new Dictionary<(int B, int E), int>();
        foreach (var edge in edges)
        {
            used[edge] = used.GetValueOrDefault(edge) + 1;
        }

        var open = new List<(int B, int E)>();
        foreach (var ((begin, end), count) in used)
        {
            // Edges used both ways cancel: a→b used twice and b→a once leaves one a→b.
            for (var rest = count - used.GetValueOrDefault((end, begin)); rest > 0; rest--)
            {
                open.Add((begin, end));
            }
        }

        return open;
    }
}
