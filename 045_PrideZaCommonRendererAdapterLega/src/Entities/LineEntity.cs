/*
 * Draws a straight segment between two points as a CI line that can also serve as a jig entity.
 * Setting either endpoint converts the CI point and bumps the geometry version, and the mesh is a
 * two-point polyline placed relative to the start.
 */
using CI.GraphicModel;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using ILine = CI.GraphicModel.GraphicEntities.ILine;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

internal sealed class LineEntity : CurveEntity, ILine, IJigEntity
{
	private Point3D _start;
	private Point3D _end;

	public LineEntity(Point3D start, Point3D end)
	{
		_start = start;
		_end = end;
	}

	public CI.Geometry3D.IPoint3D StartPoint
	{
		get => new CI.Geometry3D.Point3D(_start.X, _start.Y, _start.Z);
		set
		{
			_start = PointOf(value);
			OnGeometryChanged();
		}
	}

	public CI.Geometry3D.IPoint3D EndPoint
	{
		get => new CI.Geometry3D.Point3D(_end.X, _end.Y, _end.Z);
		set
		{
			_end = PointOf(value);
			OnGeometryChanged();
		}
	}

	public double Length() => (_end - _start).Magnitude;

	/// <summary>
	/// Goes through the EndPoint setter, so moving the end point also raises the geometry change.
	/// </summary>
	public void MoveEndPointTo(CI.Geometry3D.IPoint3D point) => EndPoint = point;

	internal override MeshData BuildMesh(D3D11.D3D11Engine engine, out Point3D origin)
	{
		origin = _start;
		return Meshes.Polyline(new[] { _start, _end }, _start);
	}

	protected override void TransformGeometry(Matrix44 transform)
	{
		_start = transform * _start;
		_end = transform * _end;
	}
}
