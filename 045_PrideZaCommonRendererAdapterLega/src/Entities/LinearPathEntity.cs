/*
 * Presents a point list as a CI linear path drawn by the polyline base; IsClosed, Clone, Length
 * and Reverse all throw the Unsupported exception.
 */
using System.Collections.Generic;
using CI.GraphicModel.GraphicEntities;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

internal sealed class LinearPathEntity : PolylineEntity, ILinearPath
{
	public LinearPathEntity(IEnumerable<Point3D> points) : base(points)
	{
	}

	public bool IsClosed => throw Unsupported.Member(nameof(IsClosed));

	public object Clone() => throw Unsupported.Member(nameof(Clone));

	public double Length() => throw Unsupported.Member(nameof(Length));

	public void Reverse() => throw Unsupported.Member(nameof(Reverse));
}
