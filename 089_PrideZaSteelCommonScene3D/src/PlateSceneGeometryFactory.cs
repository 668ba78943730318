/*
 * Converts plates and concrete blocks into PlateSceneGeometry: a coordinate system, a 2D region in
 * that system's X-Y plane, and a thickness. Outlines and openings are projected by transforming
 * each point into the local system and keeping only X and Y. Arc segments stay arcs through their
 * intermediate point.
 */
namespace PrideZa.SteelCommon.Scene3D;

using System.Collections.Generic;
using CI.Geometry3D;
using SyneLin.Connections.Model;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;

public static class PlateSceneGeometryFactory
{
	public static PlateSceneGeometry? CreatePlate(IPlate plate)
	{
		if (plate.Geometry is not { Outline: { Count: > 0 } outline })
		{
			return null;
		}

		// Without a plate LCS, a system is derived from the outline's own plane; if no normal can
		// be found, the plate is skipped.
		IMatrix44? lcs = plate.LCS ?? GetOutlinePlane(outline);

		if (lcs == null)
		{
			return null;
		}

		return new PlateSceneGeometry
		{
			Name = plate.Name ?? string.Empty,
			Lcs = lcs.ToCoordinateSystem(),
			Region = ToRegion2D(plate.Geometry, lcs),
			Thickness = plate.Thickness,
			IsTimber = plate.Material is CI.StructModel.Libraries.Material.IMatTimber
		};
	}

	public static PlateSceneGeometry? CreateConcreteBlock(IConcreteBlock block)
	{
		if (block.Depth <= 0
			|| block.LCS is not IMatrix44 lcs
			|| block.Geometry is not IRegion3D region
			|| !(region.Outline?.Count > 0))
		{
			return null;
		}

		var blockLcs = lcs.ToCoordinateSystem();
		// The origin moves back along the block's Z axis by half the depth, e.g. depth 0.6 moves
		// it 0.3.
		double halfDepth = block.Depth * 0.5;
		blockLcs = blockLcs with
		{
			Origin = new PrideZa.Geometry.Point3D(
				blockLcs.Origin.X - (lcs.AxisZ.DirectionX * halfDepth),
				blockLcs.Origin.Y - (lcs.AxisZ.DirectionY * halfDepth),
				blockLcs.Origin.Z - (lcs.AxisZ.DirectionZ * halfDepth))
		};

		return new PlateSceneGeometry
		{
			Name = block.Name ?? string.Empty,
			Lcs = blockLcs,
			Region = ToRegion2D(region, lcs),
			Thickness = block.Depth
		};
	}

	private static IMatrix44? GetOutlinePlane(IPolyLine3D outline)
	{
		CI.Geometry3D.Vector3D normal = default;

		if (!GeomOperation.GetNormal(outline, ref normal))
		{
			return null;
		}

		return GeomOperation.GetLCSMatrix(outline, 0);
	}

	private static Region2D ToRegion2D(IRegion3D region, IMatrix44 plateLcs)
	{
		PolyLine2D outline = ToPolyLine2D(region.Outline, plateLcs);
		var openings = new List<PolyLine2D>(region.OpeningsCount);

		foreach (IPolyLine3D opening in region.Openings)
		{
			// Openings with no segments are left out of the region.
			if (opening is { Count: > 0 })
			{
				openings.Add(ToPolyLine2D(opening, plateLcs));
			}
		}

		return new Region2D(outline, openings);
	}

	private static PolyLine2D ToPolyLine2D(IPolyLine3D polyline, IMatrix44 plateLcs)
	{
		var builder = new PolyLine2DBuilder();

		foreach (ISegment3D segment in polyline.Segments)
		{
			IPoint3D start = plateLcs.TransformToLCS(segment.StartPoint);
			IPoint3D end = plateLcs.TransformToLCS(segment.EndPoint);

			if (segment is IArcSegment3D arc)
			{
				IPoint3D mid = plateLcs.TransformToLCS(arc.IntermedPoint);
				builder.AddArc(new Point2D(start.X, start.Y), new Point2D(mid.X, mid.Y), new Point2D(end.X, end.Y));
			}
			else
			{
				builder.AddLine(start.X, start.Y, end.X, end.Y);
			}
		}

		return builder.Build();
	}
}
