using PrideZa.Common.MeshGeometry;
using PrideZa.Common.MeshGeometry.Triangulation;
using Xunit;
using G = PrideZa.Geometry;

namespace Backend.Tests;

public class Part102MeshGeometryTests
{
    private static G.Point2D P(double x, double y) => new(x, y);

    private static (G.Point3D Min, G.Point3D Max) Bounds(Solid solid) =>
        (new G.Point3D(solid.Positions.Min(p => p.X), solid.Positions.Min(p => p.Y), solid.Positions.Min(p => p.Z)),
         new G.Point3D(solid.Positions.Max(p => p.X), solid.Positions.Max(p => p.Y), solid.Positions.Max(p => p.Z)));

    private static void AssertBounds(Solid solid, double x0, double y0, double z0, double x1, double y1, double z1)
    {
        var (min, max) = Bounds(solid);
        double[] actual = [min.X, min.Y, min.Z, max.X, max.Y, max.Z];
        double[] expected = [x0, y0, z0, x1, y1, z1];
        for (int i = 0; i < 6; i++)
            Assert.Equal(expected[i], actual[i], 9);
    }

    /// <summary>Every directed edge is walked once and its reverse once: the surface is closed and consistently wound.</summary>
    private static void AssertClosed(Solid solid)
    {
        var edges = new Dictionary<(int, int), int>();
        for (int t = 0; t < solid.TriangleCount; t++)
            for (int k = 0; k < 3; k++)
            {
                var edge = (solid.Indices[3 * t + k], solid.Indices[3 * t + (k + 1) % 3]);
                edges[edge] = edges.GetValueOrDefault(edge) + 1;
            }
        Assert.All(edges, e => Assert.True(e.Value == 1 && edges.GetValueOrDefault((e.Key.Item2, e.Key.Item1)) == 1));
    }

    [Fact]
    public void Sweep_TapersASectionAlongThePath()
    {
        // The section's plane is turned across the path, which runs along x from 0 to 5; the end is half the size.
        var start = new Polygon2D([P(-1, -0.5), P(1, -0.5), P(1, 0.5), P(-1, 0.5)]);
        var end = new Polygon2D([P(-0.5, -0.25), P(0.5, -0.25), P(0.5, 0.25), P(-0.5, 0.25)]);
        G.Matrix44 At(double x) => G.Matrix44.FromAxes(new G.Point3D(x, 0, 0), new G.Vector3D(0, 1, 0), new G.Vector3D(0, 0, 1), new G.Vector3D(1, 0, 0));

        var solid = Extrusion.Loft(start, At(0), end, At(5), 7);

        Assert.Equal(8, solid.Positions.Count);
        Assert.Equal(12, solid.TriangleCount);
        AssertBounds(solid, 0, -1, -0.5, 5, 1, 0.5);
        // A frustum: h/3 (A1 + A2 + sqrt(A1 A2)).
        Assert.Equal(5.0 / 3 * (2 + 0.5 + 1), solid.Volume, 9);
        Assert.All(solid.PartIds, id => Assert.Equal(7u, id));
        AssertClosed(solid);
    }

    [Fact]
    public void Extrude_RegionWithArcOpening_GivesCountsBoundsAndDisplayMesh()
    {
        var outline = new G.PolyLine2DBuilder().AddLine(0, 0, 4, 0).AddLine(4, 0, 4, 4).AddLine(4, 4, 0, 4).AddLine(0, 4, 0, 0).Build();
        var opening = new G.PolyLine2DBuilder().AddArc(P(1, 2), P(2, 1), P(3, 2)).AddArc(P(3, 2), P(2, 3), P(1, 2)).Build();
        // Two half circles in chords of 22.5 degrees: a hole of 16 points.
        var polygon = Polygon2D.FromRegion(new G.Region2D(outline, [opening]), Math.PI / 8);

        var solid = Extrusion.Extrude(polygon, new G.Vector3D(0, 0, 1), 3);

        Assert.Equal(16, polygon.Holes[0].Count);
        Assert.Equal(2 * 20, solid.Positions.Count);
        // Each cap: 20 points + 2 per hole - 2 = 20 triangles; the sides: 20 quads.
        Assert.Equal(2 * 20 + 2 * 20, solid.TriangleCount);
        AssertBounds(solid, 0, 0, 0, 4, 4, 1);
        Assert.Equal(16 - 8 * Math.Sin(Math.PI / 8), solid.Volume, 9);
        AssertClosed(solid);

        var mesh = solid.ToMesh(new G.Point3D(2, 2, 0), 0.5);
        Assert.Equal(solid.TriangleCount, mesh.TriangleCount);
        // Flat caps and outer walls split their corners by normal: 4 x 3 at the outer corners top and bottom; the
        // opening's 16 points get a cap vertex and one smooth wall vertex each, top and bottom.
        Assert.Equal(2 * (4 * 3 + 16 * 2), mesh.Positions.Length);
        Assert.Equal(new System.Numerics.Vector3(-2, -2, 0), mesh.Positions.Aggregate(System.Numerics.Vector3.Min));
        // Feature edges: the outer box's 12 and the opening's two rims of 16 chords.
        Assert.Equal(2 * (12 + 2 * 16), mesh.EdgeIndices.Length);
    }

    [Fact]
    public void Cut_ByConcavePrism_RemovesItsVolumeAndCapsTheOpening()
    {
        var part = Primitives.Box(new G.Point3D(0, 0, 0), new G.Point3D(2, 3, 4), 1);
        // An L through the whole part: inside the box it takes [0,1]x[0,1] and [0,0.5]x[1,2].
        var outline = new Polygon2D([P(-1, -1), P(1, -1), P(1, 1), P(0.5, 1), P(0.5, 2), P(-1, 2)]);

        var cut = Cutting.ByPrism(part, outline, new G.Vector3D(0, 0, 10), G.Matrix44.Translation(0, 0, -1), 9, 1e-6);

        Assert.Equal(24 - 1.5 * 4, cut.Volume, 9);
        AssertBounds(cut, 0, 0, 0, 2, 3, 4);
        Assert.Equal(30, cut.Positions.Count);
        Assert.Equal(56, cut.TriangleCount);
        AssertClosed(cut);
        // The new walls carry the cap's part id; the rest keeps the part's.
        Assert.Contains(9u, cut.PartIds);
        // The L's edges inside the part run 3 long, over the part's height of 4.
        Assert.Equal(3 * 4, Enumerable.Range(0, cut.TriangleCount).Where(t => cut.PartIds[t] == 9u).Sum(t => TriangleArea(cut, t)), 9);
    }

    private static double TriangleArea(Solid solid, int t)
    {
        var a = solid.Positions[solid.Indices[3 * t]];
        return ((solid.Positions[solid.Indices[3 * t + 1]] - a) * (solid.Positions[solid.Indices[3 * t + 2]] - a)).Magnitude / 2;
    }

    [Theory]
    [InlineData(0, 0, 1, 0, 0, 1, 1)]   // counterclockwise
    [InlineData(0, 0, 0, 1, 1, 0, -1)]  // clockwise
    [InlineData(0, 0, 1, 1, 3, 3, 0)]   // collinear
    public void Orientation_SignFollowsTheTurn(double ax, double ay, double bx, double by, double cx, double cy, int sign)
    {
        Assert.Equal(sign, Math.Sign(Predicates.Orientation(P(ax, ay), P(bx, by), P(cx, cy))));
    }

    [Theory]
    [InlineData(0.5, 0.5, true)]
    [InlineData(2, 2, false)]   // in the L's notch
    [InlineData(5, 0.5, false)]
    [InlineData(0.5, 2.5, true)]
    public void Contains_ConcavePolygon(double x, double y, bool inside)
    {
        G.Point2D[] l = [P(0, 0), P(3, 0), P(3, 1), P(1, 1), P(1, 3), P(0, 3)];
        Assert.Equal(inside, Predicates.Contains(l, P(x, y)));
    }

    public static TheoryData<G.Point2D[], G.Point2D[][]> Polygons => new()
    {
        // An L.
        { [P(0, 0), P(3, 0), P(3, 1), P(1, 1), P(1, 3), P(0, 3)], [] },
        // A comb whose bottom edge holds straight corners.
        { [P(0, 0), P(1, 0), P(2, 0), P(3, 0), P(3, 1), P(2.5, 1), P(2.5, 0.5), P(2, 0.5), P(2, 1), P(1, 1), P(1, 0.5), P(0.5, 0.5), P(0.5, 1), P(0, 1)], [] },
        // A square with two clockwise holes, joined by bridges.
        { [P(0, 0), P(10, 0), P(10, 4), P(0, 4)], [[P(1, 1), P(1, 3), P(3, 3), P(3, 1)], [P(6, 1), P(6, 3), P(8, 3), P(8, 1)]] },
    };

    [Theory]
    [MemberData(nameof(Polygons))]
    public void EarClipper_CoversThePolygonWithCounterclockwiseTriangles(G.Point2D[] outer, G.Point2D[][] holes)
    {
        var points = outer.Concat(holes.SelectMany(h => h)).ToList();
        int next = outer.Length;
        var holeIds = holes.Select(h => { var ids = Enumerable.Range(next, h.Length).ToArray(); next += h.Length; return (IReadOnlyList<int>)ids; }).ToArray();

        var triangles = EarClipper.Triangulate(points, Enumerable.Range(0, outer.Length).ToArray(), holeIds);

        // n + 2h - 2 triangles, every one turning counterclockwise with its centre inside the material.
        Assert.Equal(3 * (points.Count + 2 * holes.Length - 2), triangles.Count);
        double area = 0;
        for (int t = 0; t < triangles.Count; t += 3)
        {
            G.Point2D a = points[triangles[t]], b = points[triangles[t + 1]], c = points[triangles[t + 2]];
            double twice = Predicates.Orientation(a, b, c);
            Assert.True(twice > 0);
            area += twice / 2;
            var centre = P((a.X + b.X + c.X) / 3, (a.Y + b.Y + c.Y) / 3);
            Assert.True(Predicates.Contains(outer, centre) && !holes.Any(h => Predicates.Contains(h, centre)));
        }
        Assert.Equal(new Polygon2D(outer, holes).Area, area, 9);
    }

    [Theory]
    [MemberData(nameof(Polygons))]
    public void ConvexDecomposition_SplitsIntoConvexPiecesOfTheSameArea(G.Point2D[] outer, G.Point2D[][] holes)
    {
        var polygon = new Polygon2D(outer, holes);

        var pieces = ConvexDecomposition.Split(polygon, 1e-9);

        Assert.All(pieces, piece => Assert.All(Enumerable.Range(0, piece.Length),
            i => Assert.True(Predicates.Orientation(piece[(i + piece.Length - 1) % piece.Length], piece[i], piece[(i + 1) % piece.Length]) >= -1e-12)));
        Assert.Equal(polygon.Area, pieces.Sum(piece => new Polygon2D(piece).Area), 9);
        // Merging leaves fewer pieces than the triangulation has triangles.
        Assert.True(pieces.Count < polygon.Outer.Count + 2 * polygon.Holes.Count - 2);
    }

    [Fact]
    public void Extrude_RejectsAHoleLeavingTheOuterRing()
    {
        var polygon = new Polygon2D([P(0, 0), P(4, 0), P(4, 4), P(0, 4)], [[P(3, 1), P(5, 1), P(5, 3), P(3, 3)]]);
        Assert.Throws<ArgumentException>(() => Extrusion.Extrude(polygon, new G.Vector3D(0, 0, 1), 0));
    }

    [Fact]
    public void Transformed_MirrorKeepsTheSolidOutward()
    {
        var box = Primitives.Box(new G.Point3D(0, 0, 0), new G.Point3D(1, 2, 3), 0);
        var mirrored = box.Transformed(G.Matrix44.FromAxes(new G.Point3D(0, 0, 0), new G.Vector3D(-1, 0, 0), new G.Vector3D(0, 1, 0), new G.Vector3D(0, 0, 1)));
        Assert.Equal(6, mirrored.Volume, 9);
        AssertBounds(mirrored, -1, 0, 0, 0, 2, 3);
    }
}
