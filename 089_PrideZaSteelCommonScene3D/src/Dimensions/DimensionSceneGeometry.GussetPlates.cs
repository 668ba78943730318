using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace PrideZa.SteelCommon.Scene3D.Dimensions;

// Gusset plates: written from their callers in AddDimensions and the sibling plate routines (rib, tongue base
// plates, bolt grid), as no file held them.
public sealed partial class DimensionSceneGeometry
{
	/// <summary>
	/// Dimensions the first plate of a gusset operation: its extent along plate X and along plate Y, each with
	/// the bolt chain of the operation's grid on that plate ahead of it when the gusset is bolted.
	/// </summary>
	private void DrawDimensionLinesGusset(IGussetParam gusset, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
	{
		IPlate? plate = plates.OfType<IPlate>().FirstOrDefault();
		if (plate == null)
		{
			return;
		}

		IFastenerGrid? grid = gusset.ConnectionType == ConnectionType.Bolted
			? model.GetFastenerGridsOnPlate(plate)?.FirstOrDefault(g => g.OperationId == gusset.OperationId)
			: null;

		IList<IPoint3D> boltsX = grid == null ? new List<IPoint3D>() : GetDimensionLinePointsForAnchoringAroundPoint(false, grid.LCS, gusset.Fastening);
		IList<IPoint3D> boltsY = grid == null ? new List<IPoint3D>() : GetDimensionLinePointsForAnchoringAroundPoint(true, grid.LCS, gusset.Fastening);
		AddPlateExtentDimensions(plate, plates, boltsX, boltsY, new List<IPoint3D>(), dimensions);
	}

	/// <summary>
	/// Dimensions the first plate of a timber gusset operation: along plate X its fasteners and extent, across
	/// it its fasteners, its extent and the edges of the connected timber member, so the edge distances show.
	/// The grid is the one on the plate that carries the operation's fastening.
	/// </summary>
	private void DrawDimensionLinesTimberGussetPlate(ITimberGussetPlateParam gussetPlate, IConnectedBeam beam, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
	{
		IPlate? plate = plates.OfType<IPlate>().FirstOrDefault();
		if (plate == null)
		{
			return;
		}

		IFastenerGrid? grid = model.GetFastenerGridsOnPlate(plate)?.FirstOrDefault(g => ReferenceEquals(g.Parameters, gussetPlate.Fastening))
			?? model.GetFastenerGridsOnPlate(plate)?.FirstOrDefault(g => g.OperationId == gussetPlate.OperationId);

		IList<IPoint3D> boltsX = grid == null ? new List<IPoint3D>() : GetDimensionLinePointsWithoutBegin(false, grid.LCS, gussetPlate.Fastening);
		IList<IPoint3D> boltsY = grid == null ? new List<IPoint3D>() : GetDimensionLinePointsWithoutBegin(true, grid.LCS, gussetPlate.Fastening);

		// The member's box seen in the plate plane gives its two edges across the plate.
		var memberEdges = new List<IPoint3D>();
		IConnectedBeam? member = gussetPlate.ConnectedMember ?? beam;
		if (member != null)
		{
			ICircumscribedBox box = member.BoundingBoxInLcs;
			IPoint3D min = plate.LCS.TransformToLCS(member.LCS.TransformToGCS(new Point3D(0.0, box.MinimumValue.Y, box.MinimumValue.Z)));
			IPoint3D max = plate.LCS.TransformToLCS(member.LCS.TransformToGCS(new Point3D(0.0, box.MaximumValue.Y, box.MaximumValue.Z)));
			memberEdges.Add(plate.LCS.TransformToGCS(new Point3D(min.X, min.Y, 0.0)));
			memberEdges.Add(plate.LCS.TransformToGCS(new Point3D(min.X, max.Y, 0.0)));
		}

		if (boltsY.Count > 0 && memberEdges.Count > 0)
		{
			boltsY = boltsY.Concat(memberEdges).ToList();
			memberEdges = new List<IPoint3D>();
		}

		AddPlateExtentDimensions(plate, plates, boltsX, boltsY, memberEdges, dimensions);
	}

	/// <summary>
	/// Adds the X dimension (plate LCS) and the Y dimension (axes swapped) of the plate's extent, each with the
	/// given chain ahead of the extent chain; <paramref name="extraY"/> is a further chain of the Y dimension.
	/// Chains of fewer than two points are left out.
	/// </summary>
	private void AddPlateExtentDimensions(IPlate plate, IEnumerable<IConnectionPart> plates, IList<IPoint3D> chainX, IList<IPoint3D> chainY, IList<IPoint3D> extraY, List<ConnectionDimension> dimensions)
	{
		List<IPoint3D> collisionPoints = new List<IPoint3D>();
		foreach (IPlate part in plates.OfType<IPlate>())
		{
			GeomOperation.ConvertPolylineToPointList(part.Geometry.Outline, collisionPoints, false, 15.0);
		}

		BoundingBox3D box = new BoundingBox3D();
		foreach (ISegment3D segment in plate.OriginalGeometry.Outline.Segments)
		{
			box.Inflate(plate.LCS.TransformToLCS(segment.StartPoint));
			box.Inflate(plate.LCS.TransformToLCS(segment.EndPoint));
			if (segment is IArcSegment3D arc)
			{
				box.Inflate(plate.LCS.TransformToLCS(arc.IntermedPoint));
			}
		}

		List<IPoint3D> extent = new List<IPoint3D>
		{
			plate.LCS.TransformToGCS(box.MinimumValue),
			plate.LCS.TransformToGCS(box.MaximumValue),
		};

		List<IList<IPoint3D>> layersX = new List<IList<IPoint3D>>();
		if (chainX.Count > 1)
		{
			layersX.Add(chainX);
		}

		layersX.Add(extent);
		AddDimensionLineToCache(dimensions, layersX, plate.LCS, false, collisionPoints, 0.08);

		List<IList<IPoint3D>> layersY = new List<IList<IPoint3D>>();
		if (chainY.Count > 1)
		{
			layersY.Add(chainY);
		}

		if (extraY.Count > 1)
		{
			layersY.Add(extraY);
		}

		layersY.Add(extent);
		AddDimensionLineToCache(dimensions, layersY, new Matrix44(plate.LCS.AxisY, plate.LCS.AxisX), false, collisionPoints, 0.08);
	}
}
