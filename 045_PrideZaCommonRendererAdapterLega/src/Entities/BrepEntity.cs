using CI.Geometry3D;
using CI.GraphicModel.GraphicEntities;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities
{
	/// <summary>
	/// A triangle entity exposed as a BREP; none of the BREP's own members are carried.
	/// </summary>
	internal sealed class BrepEntity : TriangleEntity, IBrep
	{
		public BrepEntity(PrideZa.Common.MeshGeometry.Solid solid) : base(solid) { }

		/// <summary>
		/// Only the triangle geometry is carried, and every BREP member throws
		/// NotSupportedException.
		/// </summary>
		public bool EdgeSelectable { get => throw Unsupported.Member(); set => throw Unsupported.Member(); }

		public bool IsValid => throw Unsupported.Member();

		public double SmoothingAngle { get => throw Unsupported.Member(); set => throw Unsupported.Member(); }

		public IMesh GetMesh() => throw Unsupported.Member();

		public void TransformBy(IPoint3D point, Vector3D axisX, Vector3D axisY, Vector3D axisZ) => throw Unsupported.Member();
	}
}
