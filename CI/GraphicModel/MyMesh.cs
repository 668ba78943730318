using System.Collections.Generic;
using CI.Geometry3D;

namespace CI.GraphicModel
{
    /// <summary>
    /// A backend-neutral triangle mesh: vertices, triangles over them and edge lines as pairs of vertex indices.
    /// </summary>
    public class MyMesh
    {
        public MyMesh(IReadOnlyList<IPoint3D> vertices, IReadOnlyList<IIndexTriangle> triangles, IReadOnlyList<int> edges)
        {
            Vertices = vertices;
            Triangles = triangles;
            Edges = edges;
        }

        public IReadOnlyList<IPoint3D> Vertices { get; }

        public IReadOnlyList<IIndexTriangle> Triangles { get; }

        /// <summary>Two vertex indices per edge line.</summary>
        public IReadOnlyList<int> Edges { get; }
    }
}
