namespace PrideZa.SteelCommon.Scene3D.Dimensions;

using CI.Geometry3D;
using global::SyneLin.Connections;
using global::SyneLin.Connections.Commands;
using global::SyneLin.Connections.Model;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Scene3D;
using System;
using System.Collections.Generic;
using System.Linq;
using Data = global::SyneLin.Connections.Data;
using ArcSegment3D = CI.Geometry3D.ArcSegment3D;
using BoundingBox3D = CI.Geometry3D.BoundingBox3D;
using LineSegment3D = CI.Geometry3D.LineSegment3D;
using Matrix44 = CI.Geometry3D.Matrix44;
using Point3D = CI.Geometry3D.Point3D;
using PolyLine3D = CI.Geometry3D.PolyLine3D;
using Region3D = CI.Geometry3D.Region3D;
using Vector3D = CI.Geometry3D.Vector3D;

/// <summary>
/// DimensionSceneGeometry
/// </summary>
public sealed partial class DimensionSceneGeometry
{
	private void DrawDimensionOfLateralTorsionalRestraints(ILateralTorsionalRestraintParam lsup, IConnectionModel model, List<ConnectionDimension> dimensions)
	{
		var restrainedArea = model.LateralTorsionalRestraintAreas.Values.FirstOrDefault(s => s.OperationId == lsup.OperationId);
		var plate = restrainedArea.SupportedPlate;
		var restrainedLine = restrainedArea.SupportedLine;
		if (plate == null || restrainedLine == null)
		{
			return;
		}

		var beam = plate.Assembly as IConnectedBeam;
		if (beam == null)
		{
			return;
		}

		var member = restrainedLine.Segments.First();

		// The LTS data - all pairs of dim value and points
		var dimValues = new List<IList<IPoint3D>>();
		var collisionPoints = new List<IPoint3D>();

		// 1. Calculate points of the first dimension symbol
		var start = restrainedLine[0].StartPoint;
		var end = restrainedLine[0].EndPoint;
		var startLcs = plate.LCS.TransformToLCS(start);
		var endLcs = plate.LCS.TransformToLCS(end);
		var pLcsStart = plate.LCS.TransformToGCS(startLcs);
		var pLcsEnd = plate.LCS.TransformToGCS(endLcs);
		collisionPoints.Add(pLcsStart);
		collisionPoints.Add(pLcsEnd);

		// 1. Calculate points of the second dimension symbol (the distance)
		var restraintXposition = lsup.RestraintXposition;

		// X == 0 -> the plate is just on the member end
		// X > 0 -> the plate ends on the left of the member end
		// X < 0 -> the plate ends on the right of the member end
		if (!lsup.FullPlateLength && !CI.Extension.IsZero(restraintXposition, 1e-9))
		{
			// to be able to calculate the BBC correctly for a continuous beam.
			if (ConnectedBeamTools.IsContinuous(beam) && !ConnectedBeamTools.IsAddedMember(beam))
			{
				// in case of continuous beam there is problem to find the right plates that are participating in the area => use plate
				var bbx3D = plate.GetBoundingBox();
				// The box is in plate LCS. Both corners go to global coordinates before the mid
				// point is taken.
				var bbStartPoint = GeomOperation.ToMediaPoint(plate.LCS.TransformToGCS(bbx3D.MinimumValue));
				var bbEndPoint = GeomOperation.ToMediaPoint(plate.LCS.TransformToGCS(bbx3D.MaximumValue));
				var p3DBCB = GeomOperation.ToIndoPoint3D(GeomOperation.GetMidPoint(ref bbStartPoint, ref bbEndPoint));
				collisionPoints.Add(p3DBCB);
			}
			else
			{
				var point = new Point3D(start);
				var direction = GeomOperation.GetDirection(member);
				// The member direction is scaled by -X. A positive X moves the point back against
				// the member start-to-end direction, and a negative X moves it forward.
				direction *= -restraintXposition;
				GeomOperation.Move(point, ref direction);
				collisionPoints.Add(point);
			}
		}
		dimValues.Add(collisionPoints);

		// 2. Calculate the dimension LCS
		var dimLcs = new Matrix44(plate.LCS);

		// Position and the seed box below are both in beam LCS, so the inside test compares like
		// with like.
		var p1 = GeomOperation.ToMediaPoint(member.StartPoint);
		p1 = beam.LCS.TransformToLCS(p1);
		var p2 = GeomOperation.ToMediaPoint(member.EndPoint);
		p2 = beam.LCS.TransformToLCS(p2);
		var position = GeomOperation.ToIndoPoint3D(GeomOperation.GetMidPoint(ref p1, ref p2));

		var dir = new Vector3D(plate.LCS.AxisZ).Normalize;
		dir = beam.LCS.TransformToLCS(dir);
		// The dimension base sits one plate thickness along the plate normal, expressed in beam
		// LCS.
		dir *= plate.Thickness;

		GeomOperation.Move(position, dir);

		// Determine beam seed item size and orientation
		var bbx3DSeed = new BoundingBox3D();
		foreach (var platePart in beam.Plates.Values)
		{
			foreach (var segment in platePart.Geometry.Outline.Segments)
			{
				var p1Plate = beam.LCS.TransformToLCS(segment.StartPoint);
				bbx3DSeed.Inflate(p1Plate);
				var p2Plate = beam.LCS.TransformToLCS(segment.EndPoint);
				bbx3DSeed.Inflate(p2Plate);
			}
		}

		// Only a result of 1 counts as inside. Any other value takes the default orientation.
		if (bbx3DSeed.IsPointInside(position) == 1)
		{
			// fastener is located under the beam => rotate the dimension line to the other side
			dimLcs.Rotate(-Math.PI / 2, dimLcs.AxisX);
		}
		else
		{
			// fastener is located above the beam => use default symbol orientation
			dimLcs.Rotate(Math.PI / 2, dimLcs.AxisX);
		}

		// 3. Calculate interference points
		var collisionPoints2 = new List<IPoint3D>();
		collisionPoints2.Add(member.StartPoint);
		collisionPoints2.Add(member.EndPoint);

		var lPoint1 = new Point3D(member.StartPoint);
		var lPoint2 = new Point3D(member.EndPoint);
		// The member end points plus copies shifted 0.05 along the turned dimension Y mark a band
		// beside the member as the collision area.
		var direction1 = new Vector3D(dimLcs.AxisY).Normalize;
		direction1 *= 0.05;
		GeomOperation.Move(lPoint1, direction1);
		GeomOperation.Move(lPoint2, direction1);
		collisionPoints2.Add(lPoint1);
		collisionPoints2.Add(lPoint2);

		LinearDimension linearDim = new (dimValues)
		{
			LCS = dimLcs,
			OppositeSide = false,
			CollisionPoints = collisionPoints2,
			ExtensionLineOffset = 0.04,
		};
		dimensions.Add(linearDim);
	}

	private List<LinearDimension> CreateConcreteBlockDimensions(IPlate crtBlock)
	{
		// Create dimension lines for both segment vectors
		var dimensionLines = new List<LinearDimension>();

		var segments = crtBlock.Geometry.Outline.Segments.ToList();

		// For the top and bottom dimension lines, shift perpendicular to the x-axis (right/left)
		var rotatedLcs = CreateRotatedLCS(crtBlock.LCS);
		// Relies on the block outline order built in CreateConcreteBlockGeometry: segments[1] is
		// BR to TR along local Y and segments[2] is TR to TL along local X. Three or more segments
		// are required. The Y edge uses the LCS turned 90 degrees about Z, and the negative
		// position places its line on the other side.
		LinearDimension firstDimension = CreateDimensionLine(segments[1], rotatedLcs, dimensionPosition: -0.12);
		dimensionLines.Add(firstDimension);

		// For the left and right dimension lines, shift perpendicular to the y-axis (up/down)
		LinearDimension secondDimension = CreateDimensionLine(segments[2], crtBlock.LCS);
		dimensionLines.Add(secondDimension);

		return dimensionLines;
	}

	private LinearDimension CreateDimensionLine(ISegment3D segment, IMatrix44 lcs, double dimensionPosition = 0.12)
	{
		var segmentPoints = CreateSegmentPoints(segment);

		IList<IList<IPoint3D>> dimPoints = new List<IList<IPoint3D>>();
		dimPoints.Add(segmentPoints);

		// Create LinearDimension
		return new LinearDimension(dimPoints)
		{
			DimensionPosition = dimensionPosition,
			LCS = lcs
		};
	}

	private IList<IPoint3D> CreateSegmentPoints(ISegment3D segment)
	{
		// Convert segment start and end points to Point3D format
		var start = new Point3D(segment.StartPoint.X, segment.StartPoint.Y, segment.StartPoint.Z);
		var end = new Point3D(segment.EndPoint.X, segment.EndPoint.Y, segment.EndPoint.Z);

		return new List<IPoint3D>() { end, start };
	}

	private IMatrix44 CreateRotatedLCS(IMatrix44 baseLCS)
	{
		// Create a new Matrix44 from the provided base LCS (Local Coordinate System)
		Matrix44 rotatedLcs = new Matrix44(baseLCS);

		// Rotate the LCS by 90 degrees around the Z axis
		rotatedLcs.Rotate(Math.PI / 2, rotatedLcs.AxisZ);

		return rotatedLcs;
	}

	private void DrawConcreteDimensionsForFastenerAnchors(IConnectorGridParam param, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
	{
		// Only anchor fasteners get a foundation block dimension.
		if (param.FastenerType != Data.Fastener.Anchor)
		{
			return;
		}

		// AnchorPlate takes precedence over AnchorBeamPlate.
		var referencePlate = param.AnchorPlate ?? param.AnchorBeamPlate;
		if (referencePlate == null)
		{
			return;
		}

		// Create offset with foudnation height and foundation block offset
		Data.Offset offset = NumberGroupsHelper.ConvertToOffset(param.NewConcreteBlock.FoundationBlockOffset);

		// Create the concrete block geometry
		var crtBlock = CreateConcreteBlockGeometry(referencePlate, param.NewConcreteBlock.FoundationBlockHeight, offset);

		// Create Dimension lines
		var listDims = CreateConcreteBlockDimensions(crtBlock);

		// Add dimensions
		if (listDims != null)
		{
			foreach (var dim in listDims)
			{
				dimensions.Add(dim);
			}
		}
	}

	private IPlate CreateConcreteBlockGeometry(IPlate referencePlate, double blockHeight, Data.Offset blockOffsets, Vector3D? displacement = null)
	{
		var parentPlateMatrix = new Matrix44(referencePlate.LCS as Matrix44);

		// create a new concrete block
		var crtBlock = new Plate();
		crtBlock.ResetGeometry(new Region3D());

		var geom = crtBlock.Geometry as Region3D;
		if (geom != null)
		{
			var plateGeom = referencePlate.OriginalGeometry as Region3D;
			if (plateGeom != null)
			{
				geom.LCS = plateGeom.LCS;
			}
		}

		// The block shares the plate LCS, so the corners computed in plate LCS line up with it.
		crtBlock.LCS = referencePlate.LCS;

		// get the points of the concrete block plate boundaries
		var bbx3D = new BoundingBox3D();

		// use the original geometry of the reference plate
		foreach (var segment in referencePlate.OriginalGeometry.Outline.Segments)
		{
			bbx3D.Inflate(parentPlateMatrix.TransformToLCS(segment.StartPoint));
			bbx3D.Inflate(parentPlateMatrix.TransformToLCS(segment.EndPoint));

			if (segment is ArcSegment3D arc)
			{
				// An arc can bulge past its end points, so its intermediate point also widens the
				// box.
				bbx3D.Inflate(referencePlate.LCS.TransformToLCS(arc.IntermedPoint));
			}
		}

		// Corners lie at Z = 0 in the plate LCS, so the block outline stays in the plate plane.
		// With a plate box X from -0.15 to 0.15 and Left = Right = 0.1, the block spans -0.25 to
		// 0.25, a width of 0.5.
		var BL = parentPlateMatrix.TransformToGCS(new Point3D(bbx3D.MinimumValue.X - blockOffsets.Left, bbx3D.MinimumValue.Y - blockOffsets.Bottom, 0));
		var BR = parentPlateMatrix.TransformToGCS(new Point3D(bbx3D.MaximumValue.X + blockOffsets.Right, bbx3D.MinimumValue.Y - blockOffsets.Bottom, 0));
		var TR = parentPlateMatrix.TransformToGCS(new Point3D(bbx3D.MaximumValue.X + blockOffsets.Right, bbx3D.MaximumValue.Y + blockOffsets.Top, 0));
		var TL = parentPlateMatrix.TransformToGCS(new Point3D(bbx3D.MinimumValue.X - blockOffsets.Left, bbx3D.MaximumValue.Y + blockOffsets.Top, 0));

		// set points to CB plate
		PolyLine3D cbPlateGeometry =
			new PolyLine3D(new List<ISegment3D>()
			{
				new LineSegment3D(BL, BR),
				new LineSegment3D(BR, TR),
				new LineSegment3D(TR, TL),
				new LineSegment3D(TL, BL),
			});
		crtBlock.Geometry.Outline = cbPlateGeometry;

		// Adjust CB plate thickness
		crtBlock.Thickness = blockHeight;

		// Translate CB for a given displacement
		if (displacement != null)
		{
			// Only the outline geometry is moved. The block LCS stays at the plate.
			GeomOperation.Move(crtBlock.Geometry, displacement.Value);
		}

		return crtBlock;
	}

	private BoundingBox3D GetConcreteBlockBoundingBox(IPlate crtBlock)
	{
		var boundingBox = new BoundingBox3D();

		// Loop through all outline segments to calculate the bounding box.
		foreach (var segment in crtBlock.Geometry.Outline.Segments)
		{
			// The box is in block LCS. Only segment end points are used, which covers the
			// straight-edged blocks built here.
			var startPoint = crtBlock.LCS.TransformToLCS(segment.StartPoint);
			var endPoint = crtBlock.LCS.TransformToLCS(segment.EndPoint);

			boundingBox.Inflate(startPoint);
			boundingBox.Inflate(endPoint);
		}

		return boundingBox;
	}

	private List<IPoint3D> GetConcreteBlockPoints(IEnumerable<IConnectionPart> plates)
	{
		var innerPoints = new List<IPoint3D>();

		// get the points of the concrete block plate boundaries
		foreach (var plate in plates)
		{
			// Points from every plate are appended to one list in iteration order.
			GeomOperation.ConvertPolylineToPointList(((IPlate)plate).Geometry.Outline, innerPoints, false, 15);
		}

		return innerPoints;
	}

	private void AddDimensionLineToCache(List<ConnectionDimension> dimensions, IList<IList<IPoint3D>> dimPoints, IMatrix44 lcs, bool oppositeSide = false, IList<IPoint3D>? collisionPoints = null, double dimensionPosition = 0.08)
	{
		// Nothing is added for null input or when every point list has fewer than two points.
		if (dimPoints != null && dimPoints.Any(x => x.Count > 1))
		{
			// Create LinearDimension
			LinearDimension linearDim = new (dimPoints)
			{
				LCS = lcs,
				OppositeSide = oppositeSide,
				CollisionPoints = collisionPoints,
				DimensionPosition = dimensionPosition,
			};

			dimensions.Add(linearDim);
		}
	}

	private IList<IPoint3D> CreateHorizontalPlatePoints(IPlate plate, IPlate crtBlock, BoundingBox3D bbx3DCB, Data.Offset bndrOffsets, IBasePlateParam bp)
	{
		IList<IPoint3D> pList = new List<IPoint3D>();
		// The block corner is added only for an offset above 0.001, so a near-zero offset adds no
		// extra point.
		if (bndrOffsets.Left > 0.001)
		{
			pList.Add(crtBlock.LCS.TransformToGCS(bbx3DCB.MinimumValue));
		}

		// Inner points are moved inward from the ends of the first outline segment. The order is
		// block min, segment start, left inner, right inner, segment end, block max.
		var l = plate.LCS.TransformToLCS(plate.OriginalGeometry.Outline[0].StartPoint);
		l.X += bp.OffsetLeft;
		var r = plate.LCS.TransformToLCS(plate.OriginalGeometry.Outline[0].EndPoint);
		r.X -= bp.OffsetRight;
		pList.Add(plate.OriginalGeometry.Outline[0].StartPoint);
		pList.Add(plate.LCS.TransformToGCS(l));
		pList.Add(plate.LCS.TransformToGCS(r));
		pList.Add(plate.OriginalGeometry.Outline[0].EndPoint);
		if (bndrOffsets.Right > 0.001)
		{
			pList.Add(crtBlock.LCS.TransformToGCS(bbx3DCB.MaximumValue));
		}

		return pList;
	}

	private IList<IPoint3D> CreateVerticalPlatePoints(IPlate plate, IPlate crtBlock, BoundingBox3D bbx3DCB, Data.Offset bndrOffsets, IBasePlateParam bp)
	{
		IList<IPoint3D> pList = new List<IPoint3D>();
		// Block corners are used only when the base plate is anchored to a concrete block.
		if (bndrOffsets.Bottom > 0.001 && bp.AnchoredTo == Data.ItemType.ConcreteBlock)
		{
			pList.Add(crtBlock.LCS.TransformToGCS(bbx3DCB.MinimumValue));
		}

		// Takes the start of the last segment as the top and the start of the first as the bottom.
		// The top moves down by OffsetTop and the bottom moves up by OffsetBottom.
		var l = plate.LCS.TransformToLCS(plate.OriginalGeometry.Outline[plate.OriginalGeometry.Outline.Count - 1].StartPoint);
		l.Y -= bp.OffsetTop;
		var r = plate.LCS.TransformToLCS(plate.OriginalGeometry.Outline[0].StartPoint);
		r.Y += bp.OffsetBottom;
		pList.Add(plate.OriginalGeometry.Outline[plate.OriginalGeometry.Outline.Count - 1].StartPoint);
		pList.Add(plate.LCS.TransformToGCS(l));
		pList.Add(plate.LCS.TransformToGCS(r));
		pList.Add(plate.OriginalGeometry.Outline[0].StartPoint);
		if (bndrOffsets.Top > 0.001 && bp.AnchoredTo == Data.ItemType.ConcreteBlock)
		{
			pList.Add(crtBlock.LCS.TransformToGCS(bbx3DCB.MaximumValue));
		}

		return pList;
	}

	private IList<IPoint3D> CombinePoints(IPlate crtBlock, BoundingBox3D bbx3DCB, IEnumerable<IPoint3D> innerPoints, Data.ItemType anchoredTo)
	{
		List<IPoint3D> newList = new List<IPoint3D>();
		// The block corners bracket the inner points only for concrete-block anchoring. Otherwise
		// the inner points are returned as given.
		if (anchoredTo == Data.ItemType.ConcreteBlock)
		{
			newList.Add(crtBlock.LCS.TransformToGCS(bbx3DCB.MinimumValue));
		}

		newList.AddRange(innerPoints);

		if (anchoredTo == Data.ItemType.ConcreteBlock)
		{
			newList.Add(crtBlock.LCS.TransformToGCS(bbx3DCB.MaximumValue));
		}

		return newList;
	}
}
