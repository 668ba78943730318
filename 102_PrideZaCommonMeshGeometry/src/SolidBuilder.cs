namespace PrideZa.Common.MeshGeometry;

using G = PrideZa.Geometry;

/// <summary>Accumulator of solid geometry, used by the primitives.</summary>
internal sealed class SolidBuilder
{
    /// <summary>Relative bend below which a quadrilateral is planar as a whole.</summary>
    private const double BendTolerance = 1e-9;

    private readonly List<G.Point3D> _positions = new();
    private readonly List<int> _indices = new();

    public int Vertex(G.Point3D position)
    {
        _positions.Add(position);
        return _positions.Count - 1;
    }

    public void Triangle(int a, int b, int c)
    {
        _indices.Add(a);
        _indices.Add(b);
        _indices.Add(c);
    }

    /// <summary>
    /// Splits along the shorter diagonal.
    /// </summary>
    public void Quad(int a, int b, int c, int d)
    {
        // Ties take the a-c diagonal, so a square always splits the same way.
        bool shortFirstDiagonal = G.Point3D.DistanceSquared(_positions[a], _positions[c]) <= G.Point3D.DistanceSquared(_positions[b], _positions[d]);
        if (shortFirstDiagonal)
        {
            Triangle(a, b, c);
            Triangle(a, c, d);
        }
        else
        {
            Triangle(a, b, d);
            Triangle(b, c, d);
        }
    }

    /// <summary>
    /// A quadrilateral whose corners do not share a plane, split in four around a vertex at the
    /// average of the corners, so neither diagonal cuts a corner off a ruled surface.
    /// </summary>
    public void RuledQuad(int a, int b, int c, int d)
    {
        G.Point3D pa = _positions[a];
        G.Point3D pb = _positions[b];
        G.Point3D pc = _positions[c];
        G.Point3D pd = _positions[d];
        G.Vector3D ab = pb - pa;
        G.Vector3D ac = pc - pa;
        G.Vector3D bd = pd - pb;
        // The triple product is zero for four coplanar points. Dividing out the lengths makes the
        // test independent of scale.
        if (Math.Abs(ab | (ac * bd)) <= BendTolerance * ab.Magnitude * ac.Magnitude * bd.Magnitude)
        {
            Quad(a, b, c, d);
            return;
        }
        // The centre is appended as a new vertex, after all existing ones.
        int center = Vertex(new G.Point3D((pa.X + pb.X + pc.X + pd.X) / 4, (pa.Y + pb.Y + pc.Y + pd.Y) / 4, (pa.Z + pb.Z + pc.Z + pd.Z) / 4));
        Triangle(a, b, center);
        Triangle(b, c, center);
        Triangle(c, d, center);
        Triangle(d, a, center);
    }

    /// <summary>
    /// Flips a watertight solid if its triangles come out turned inside out.
    /// </summary>
    public Solid Build(uint partId)
    {
        G.Point3D[] positions = [.. _positions];
        // There is one part id per triangle.
        uint[] partIds = new uint[_indices.Count / 3];
        Array.Fill(partIds, partId);
        Solid solid = new Solid(positions, [.. _indices], partIds);
        // A NaN volume also takes the flipping branch.
        if (!(solid.Volume >= 0))
        {
            int[] inverted = [.. _indices];
            Winding.Reverse(inverted);
            solid = new Solid(positions, inverted, partIds);
        }
        return solid;
    }
}
