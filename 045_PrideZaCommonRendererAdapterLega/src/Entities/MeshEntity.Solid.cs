using System.Linq;
using CI.GraphicModel;
using CpMesh = PrideZa.Common.MeshGeometry;
using Point3D = PrideZa.Geometry.Point3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

/// <summary>The mesh entity's solid: built from it, and given back as a backend-neutral mesh.</summary>
internal sealed partial class MeshEntity
{
	private MeshEntity(CpMesh.Solid solid) : base(solid)
	{
		// The edges are the crease lines of the display mesh; a rigid movement keeps its topology, so they stay valid.
		_edges = solid.ToMesh(new Point3D(0, 0, 0), Meshes.CreaseAngle).EdgeIndices;
	}

	/// <summary>The display mesh of the current solid, in world coordinates, with the given edge lines.</summary>
	private MyMesh ToMyMesh(uint[] edges)
	{
		var mesh = Solid.ToMesh(new Point3D(0, 0, 0), Meshes.CreaseAngle);
		var vertices = mesh.Positions.Select(p => (CI.Geometry3D.IPoint3D)new CI.Geometry3D.Point3D(p.X, p.Y, p.Z)).ToArray();
		var triangles = Enumerable.Range(0, mesh.Indices.Length / 3)
			.Select(t => (IIndexTriangle)new IndexTriangle { Vertex1 = (int)mesh.Indices[3 * t], Vertex2 = (int)mesh.Indices[3 * t + 1], Vertex3 = (int)mesh.Indices[3 * t + 2] })
			.ToArray();
		return new MyMesh(vertices, triangles, edges.Select(e => (int)e).ToArray());
	}
}
