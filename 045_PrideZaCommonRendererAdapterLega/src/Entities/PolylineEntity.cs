/*
 * Base for curves drawn through a fixed list of points. The points are copied into an array at
 * construction and moved in place by a transform, and the mesh is placed relative to the first
 * point.
 */
using System.Collections.Generic;
using System.Linq;
using CI.GraphicModel;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using Point3D = PrideZa.Geometry.Point3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

internal abstract class PolylineEntity : CurveEntity
{
	private readonly Point3D[] _points;

	protected PolylineEntity(IEnumerable<Point3D> points)
	{
		_points = points.ToArray();
	}

	internal override MeshData BuildMesh(D3D11.D3D11Engine engine, out Point3D origin)
	{
		// With no points there is no first point, so the origin falls back to zero and an empty
		// line mesh is returned.
		if (_points.Length == 0)
		{
			origin = new Point3D(0, 0, 0);
			return MeshData.Lines(System.Array.Empty<System.Numerics.Vector3>(), System.Array.Empty<uint>());
		}

		origin = _points[0];
		return Meshes.Polyline(_points, origin);
	}

	protected override void TransformGeometry(Matrix44 transform)
	{
		for (int i = 0; i < _points.Length; i++)
		{
			_points[i] = transform * _points[i];
		}
	}
}
