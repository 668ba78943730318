using CI.Geometry3D;
using CI.GraphicModel.GraphicEntities;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities
{
	/// <summary>
	/// An arc drawn as the polyline through its points; its ends and middle are not carried.
	/// </summary>
	internal sealed class ArcEntity : PolylineEntity, IArc
	{
		public ArcEntity(System.Collections.Generic.IEnumerable<PrideZa.Geometry.Point3D> points) : base(points)
		{
		}

		/// <summary>
		/// Only the polyline's points are carried, and every arc point member throws
		/// NotSupportedException.
		/// </summary>
		public IPoint3D StartPoint => throw Unsupported.Member();
		public IPoint3D EndPoint => throw Unsupported.Member();
		public IPoint3D MidPoint => throw Unsupported.Member();
		public IPoint3D IntermediatePoint => throw Unsupported.Member();
	}
}
