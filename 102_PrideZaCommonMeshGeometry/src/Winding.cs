namespace PrideZa.Common.MeshGeometry;

/// <summary>Operations on triangle index buffers.</summary>
internal static class Winding
{
    /// <summary>Exchanges the last two corners of each triangle, flipping the outward orientation.</summary>
    public static void Reverse(Span<int> triangles)
    {
        // The length must be a multiple of three. The first corner stays put, so each triangle
        // keeps its place and part id.
        for (int t = 0; t < triangles.Length; t += 3)
        {
            (triangles[t + 1], triangles[t + 2]) = (triangles[t + 2], triangles[t + 1]);
        }
    }
}
