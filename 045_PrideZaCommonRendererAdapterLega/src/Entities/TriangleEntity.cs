using PrideZa.Common.Renderer.Core;
using CpMesh = PrideZa.Common.MeshGeometry;
using Matrix44 = PrideZa.Geometry.Matrix44;
using Point3D = PrideZa.Geometry.Point3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

/// <summary>
/// An entity drawn as the triangles of a solid from the mesh geometry kernel (102), lit. The mesh is built relative
/// to the solid's first vertex, and a movement transforms the solid itself.
/// </summary>
internal abstract class TriangleEntity : RendererEntity
{
	protected TriangleEntity(CpMesh.Solid solid) => Solid = solid;

	internal CpMesh.Solid Solid { get; private set; }

	internal override Material Material => Material.Lit;

	internal override MeshData BuildMesh(D3D11.D3D11Engine engine, out Point3D origin)
	{
		origin = Solid.Positions.Count > 0 ? Solid.Positions[0] : new Point3D(0, 0, 0);
		return Meshes.ToMeshData(Solid, origin);
	}

	protected override void TransformGeometry(Matrix44 transform) => Solid = Solid.Transformed(transform);
}
