/*
 * Presents a list of traced points as a CI circle drawn by the polyline base; reading Center or
 * Radius throws the Unsupported exception.
 */
using System.Collections.Generic;
using CI.GraphicModel.GraphicEntities;
using PrideZa.Geometry;
using IPoint3D = CI.Geometry3D.IPoint3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

internal sealed class CircleEntity : PolylineEntity, ICircle
{
	public CircleEntity(IEnumerable<Point3D> points) : base(points)
	{
	}

	public IPoint3D Center => throw Unsupported.Member(nameof(Center));

	public double Radius => throw Unsupported.Member(nameof(Radius));
}
