/*
 * Presents a mesh solid as a CI solid drawn by the TriangleEntity base, which receives the solid.
 * Each ISolid member declared here (EdgeSelectable, IsValid, SmoothingAngle, GetMesh, GetVolume
 * and TransformBy) throws the Unsupported exception, so working behaviour comes only from
 * inherited members.
 */
using CI.Geometry3D;
using CI.GraphicModel.GraphicEntities;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

internal sealed class SolidEntity : TriangleEntity, ISolid
{
	public SolidEntity(PrideZa.Common.MeshGeometry.Solid solid) : base(solid) { }

	public bool EdgeSelectable
	{
		get => throw Unsupported.Member(nameof(EdgeSelectable));
		set => throw Unsupported.Member(nameof(EdgeSelectable));
	}

	public bool IsValid => throw Unsupported.Member(nameof(IsValid));

	public double SmoothingAngle
	{
		get => throw Unsupported.Member(nameof(SmoothingAngle));
		set => throw Unsupported.Member(nameof(SmoothingAngle));
	}

	public IMesh GetMesh() => throw Unsupported.Member(nameof(GetMesh));

	public double GetVolume(out IPoint3D centroid) => throw Unsupported.Member(nameof(GetVolume));

	public void TransformBy(IPoint3D point, CI.Geometry3D.Vector3D axisX, CI.Geometry3D.Vector3D axisY, CI.Geometry3D.Vector3D axisZ)
		=> throw Unsupported.Member(nameof(TransformBy));
}
