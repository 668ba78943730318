using System.Collections.Generic;
using System.Linq;

using devDept.Eyeshot.Entities;

using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Geometry;

using IndexTriangle = devDept.Geometry.IndexTriangle;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

/// <summary>
/// Mesh geometry in a unit local frame. <see cref="CreateMesh"/> places it at a world position with a scaled,
/// possibly mirrored local frame.
/// </summary>
public sealed record UnitArrowMesh(IReadOnlyList<Point3D> Vertices, IReadOnlyList<IndexTriangle> Triangles)
{
	/// <summary>
	/// Builds a world-space mesh from this unit mesh: each local point <c>p</c> maps to
	/// <c>position + p.X * axisX + p.Y * axisY + p.Z * axisZ</c>.
	/// </summary>
	public Mesh CreateMesh(Point3D position, Vector3D axisX, Vector3D axisY, Vector3D axisZ)
	{
		// The dot product of X with the cross product of Y and Z is negative for a left-handed
		// frame. For example, X=(-1,0,0), Y=(0,1,0), Z=(0,0,1) gives -1. Zero, from degenerate
		// axes, counts as not mirrored.
		bool mirrored = (axisX | (axisY * axisZ)) < 0;

		// The axes are not normalized, so their lengths scale the mesh.
		return new Mesh(Vertices.Count, Triangles.Count, Mesh.natureType.Smooth)
		{
			Vertices = Vertices
				.Select(vertex => (position + (axisX * vertex.X) + (axisY * vertex.Y) + (axisZ * vertex.Z)).ToEyeshot())
				.ToArray(),
			Triangles = Triangles
				.Select(triangle => mirrored
					// a mirrored frame flips triangle winding, so swap V2/V3 to keep faces pointing outward
					? new IndexTriangle(triangle.V1, triangle.V3, triangle.V2)
					: new IndexTriangle(triangle.V1, triangle.V2, triangle.V3))
				.ToArray()
		};
	}
}
