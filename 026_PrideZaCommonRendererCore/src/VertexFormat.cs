namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Buffer size is vertex count times the per-vertex size, so 100 Float3 vertices take 1200 bytes.
/// </summary>
public enum VertexFormat
{
    Rgba8,      // 4 bytes per vertex
    Float,      // 4 bytes per vertex
    Float3,     // 12 bytes per vertex (3 floats)
}
