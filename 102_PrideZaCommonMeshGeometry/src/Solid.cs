/*
 * Holds vertex positions, a flat index list with three entries per triangle and one part id per
 * triangle. From these it derives volume and area by summing over triangles, joins solids by
 * concatenating with index offsets and produces transformed copies. It also passes itself to
 * TriangleMeshBuilder for display meshes. TriangleCount is taken from PartIds, so every
 * per-triangle loop assumes Indices is exactly three times that long.
 */
namespace PrideZa.Common.MeshGeometry;

using G = PrideZa.Geometry;

/// <summary>
/// An immutable triangulated solid.
/// </summary>
public sealed class Solid
{
    internal Solid(G.Point3D[] positions, int[] indices, uint[] partIds)
    {
        Positions = positions;
        Indices = indices;
        PartIds = partIds;
    }

    public IReadOnlyList<G.Point3D> Positions { get; }

    /// <summary>Triangle corners, three per triangle, oriented outward.</summary>
    public IReadOnlyList<int> Indices { get; }

    /// <summary>The part each triangle belongs to.</summary>
    public IReadOnlyList<uint> PartIds { get; }

    public int TriangleCount => PartIds.Count;

    /// <summary>Signed volume from the divergence theorem; positive for an outward orientation.</summary>
    public double Volume
    {
        get
        {
            // The guard keeps Positions[0] from being read on an empty solid.
            if (TriangleCount == 0)
            {
                return 0;
            }
            // Measuring from a vertex of the solid instead of the world origin keeps the summed
            // terms small for solids far from the origin. A closed surface gives the same total
            // from any anchor.
            G.Point3D anchor = Positions[0];
            double six = 0;
            for (int triangle = 0; triangle < TriangleCount; triangle++)
            {
                G.Vector3D a = Positions[Indices[3 * triangle]] - anchor;
                G.Vector3D b = Positions[Indices[3 * triangle + 1]] - anchor;
                G.Vector3D c = Positions[Indices[3 * triangle + 2]] - anchor;
                // a · (b × c) is six times the signed volume of the tetrahedron spanned by the
                // anchor and the triangle, so the total is divided by 6.
                six += a | (b * c);
            }
            return six / 6;
        }
    }

    public double Area
    {
        get
        {
            double sum = 0;
            for (int t = 0; t < TriangleCount; t++)
            {
                G.Point3D p = Positions[Indices[3 * t]];
                // The cross product's length is twice the triangle's area. A right triangle with
                // unit legs contributes 1, which halves to 0.5.
                sum += ((Positions[Indices[3 * t + 1]] - p) * (Positions[Indices[3 * t + 2]] - p)).Magnitude;
            }
            return sum / 2;
        }
    }

    /// <summary>Concatenates solids that share no vertices.</summary>
    public static Solid Merge(IReadOnlyList<Solid> solids)
    {
        ArgumentNullException.ThrowIfNull(solids);
        List<G.Point3D> positions = [];
        List<int> indices = [];
        List<uint> partIds = [];
        foreach (Solid solid in solids)
        {
            // Each solid's indices are shifted past the positions already collected. If the first
            // solid has 8 vertices, index 0 of the second becomes 8.
            int offset = positions.Count;
            positions.AddRange(solid.Positions);
            foreach (int index in solid.Indices)
            {
                indices.Add(index + offset);
            }
            partIds.AddRange(solid.PartIds);
        }
        return new Solid([.. positions], [.. indices], [.. partIds]);
    }

    /// <summary>Moves the solid; mirroring transforms flip the winding to keep it outward.</summary>
    public Solid Transformed(G.Matrix44 transform)
    {
        G.Point3D[] positions = new G.Point3D[Positions.Count];
        for (int i = 0; i < positions.Length; i++)
        {
            positions[i] = transform * Positions[i];
        }
        int[] indices = [.. Indices];
        // A negative determinant of the linear part means a reflection, which would turn the
        // surface inside out. Reversing the copied indices restores the outward winding and leaves
        // this solid unchanged.
        if (transform.Determinant33 < 0)
        {
            Winding.Reverse(indices);
        }
        return new Solid(positions, indices, [.. PartIds]);
    }

    public TriangleMesh ToMesh(G.Point3D origin, double creaseAngle)
    {
        return TriangleMeshBuilder.Build(this, origin, creaseAngle);
    }
}
