/*
 * Enumerates the two primitive kinds a mesh uses: triangles or lines.
 */
namespace PrideZa.Common.Renderer.Core;

public enum MeshTopology
{
    Triangles,
    Lines,
}
