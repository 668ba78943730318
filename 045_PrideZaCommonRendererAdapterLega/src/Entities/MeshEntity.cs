/*
 * Wraps a mesh solid as a CI mesh entity drawn through the TriangleEntity base. TransformBy builds
 * a matrix from a CI origin and three axes, moves the geometry, and then bumps the geometry
 * version. ToMyMesh passes the stored edge indices only when edges are asked for, and an empty
 * list otherwise.
 */
using CpMesh = PrideZa.Common.MeshGeometry;
using CI.Geometry3D;
using CI.GraphicModel;
using PrideZa.Geometry;
using System;
using CI.GraphicModel.GraphicEntities;
using Matrix44 = PrideZa.Geometry.Matrix44;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

internal sealed partial class MeshEntity : TriangleEntity, IMesh
{
	private readonly uint[] _edges;

	public MeshEdgeType EdgeStyle
	{
		// The assigned edge type is discarded.
		set { }
	}

	public static MeshEntity Empty() => new(CpMesh.Solid.Merge(Array.Empty<CpMesh.Solid>()));

	public static MeshEntity Of(CpMesh.Solid solid)
		=> new(solid);

	public void TransformBy(CI.Geometry3D.IPoint3D point, CI.Geometry3D.Vector3D axisX, CI.Geometry3D.Vector3D axisY, CI.Geometry3D.Vector3D axisZ)
	{
		TransformGeometry(Matrix44.FromAxes(PointOf(point), VectorOf(axisX), VectorOf(axisY), VectorOf(axisZ)));
		OnGeometryChanged();
	}

	public ISurfaceMesh CreateSurfaceMesh()
	{
		throw Unsupported.Member(nameof(CreateSurfaceMesh));
	}

	public void LoadSurfaceMesh(ISurfaceMesh surfMesh)
	{
		throw Unsupported.Member(nameof(LoadSurfaceMesh));
	}

	internal MyMesh ToMyMesh(bool edges) => ToMyMesh(edges ? _edges : Array.Empty<uint>());
}
