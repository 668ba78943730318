/*
 * Builds linear dimension annotations for plate openings and fin plates, and appends them to a
 * list the caller supplies. For an opening, a reference point is found on a cut plane through the
 * member. Offsets and shape sizes are then measured along the plate's local X and Y axes, with
 * extra dimensions in a rotated frame for rotated triangles and across the thickness for opening
 * stiffeners. For a fin plate, the contact edge plus the gap is measured along local X, and the
 * height with top and bottom offsets in a frame turned a quarter turn; bolt positions are chained
 * in when the fastening is bolted and not exploded. Points are moved into the plate LCS, shifted
 * there and transformed back to global coordinates.
 */
using CI.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Media3D = System.Windows.Media.Media3D;
using GeomTools = SyneLin.Connections.Commands.GeometryTools;
using System.Linq;
using System.Collections.Generic;
using System;

namespace PrideZa.SteelCommon.Scene3D.Dimensions
{
	public sealed partial class DimensionSceneGeometry
	{
		/// <summary>
		/// Returns without adding anything when the opening has no plate. Otherwise it adds an X
		/// dimension and a Y dimension, plus a rotated-frame dimension for rotated triangles and a
		/// Z dimension for circle or triangle openings that have a stiffener.
		/// </summary>
		private void DrawDimensionLinesOpening(IPlateOpeningParam opening, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
		{
			IPlate plate = opening.Plate;
			if (plate == null)
			{
				return;
			}
			List<IPoint3D> collisionPoints = new List<IPoint3D>();
			// The sampled plate outline becomes the collision point list, and the X and Y
			// dimensions and any rotated-frame dimension in this method share it.
			GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, collisionPoints, false, 15.0);
			Media3D.Point3D pointOnMember;
			Plane3D cutPlane;
			// A position of 0 or 1 (within 1e-10) on the reference line means the connection sits
			// at a member end. There the plane is taken from the member at a point 10 units along
			// the direction to the connection. At any other position, the point is interpolated on
			// the reference segment.
			if (CI.Extension.IsEqual(opening.Member.PositionOnRefLine, 0, 0.0000000001) || CI.Extension.IsEqual(opening.Member.PositionOnRefLine, 1, 0.0000000001))
			{
			    // Connection point is at the end/start of member
			    StraightLine dirLine = opening.Member.GetToConnectionDir();
			    pointOnMember = GeomOperation.ToMediaPoint(opening.Member.ConnectionPoint) + 10 * dirLine.Direction;
			    cutPlane = ConnectedBeamTools.GetPlaneAtClosestPoint(opening.Member, pointOnMember);
			}
			else
			{
			    IPoint3D handPoint = null;
			    // Only the first item of the reference line is used; the `as` cast yields null
			    // when that item is not a line segment.
			    ILineSegment3D refLineLineSegment = opening.Member.ReferenceLine[0] as ILineSegment3D;
			    GeomOperation.GetPointOnSegment(refLineLineSegment, opening.Member.PositionOnRefLine, ref handPoint);
			
			    pointOnMember = GeomOperation.ToMediaPoint(handPoint);
			    // The plane normal is the segment direction, so the cut plane is perpendicular to
			    // the member at the interpolated point.
			    cutPlane = new Plane3D(pointOnMember, GeomOperation.GetDirection(refLineLineSegment));
			}
			// Intersects the line through pointOnMember, along the plane normal, with the cut
			// plane. The resulting point is the origin from which every offset below is measured.
			Media3D.Point3D plintersect = cutPlane.GetIntersection(pointOnMember, cutPlane.NormalVector);
			IPoint3D openingPosition = new CI.Geometry3D.Point3D(plintersect.X, plintersect.Y, plintersect.Z);
			// At position 1 the member runs the other way, so every X shift is negated. Example:
			// OffsetX 50 gives +50 in local X at position 0 and -50 at position 1.
			double facX = ((CI.Extension.IsEqual(opening.Member.PositionOnRefLine, 1.0, 0.0000000001)) ? (-1.0) : 1.0);
			IList<IPoint3D> dimensionLinePointsX = new List<IPoint3D>();
			dimensionLinePointsX.Add(openingPosition);
			// The base X line runs from the origin to the origin shifted by OffsetX along plate
			// local X.
			IPoint3D transformed = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
			transformed.X += facX * opening.OffsetX;
			IPoint3D transformedBack = plate.LCS.TransformToGCS(transformed);
			dimensionLinePointsX.Add(transformedBack);
			IList<IList<IPoint3D>> dimensionPolylinesX = new List<IList<IPoint3D>>();
			// Circle and hexagon always get a size line here, and a triangle only when its
			// rotation is within 1e-4 of zero. Rotated triangles instead get their own dimension
			// in a rotated frame.
			if (opening.ShapeCode == ShapeCode1.Circle_8 || opening.ShapeCode == ShapeCode1.TriangleEqualilateral_1 || opening.ShapeCode == ShapeCode1.Hexagon_32)
			{
				if (CI.Extension.IsZero(opening.Rotation, 1E-04) || opening.ShapeCode == ShapeCode1.Circle_8 || opening.ShapeCode == ShapeCode1.Hexagon_32)
				{
					// Size line of Param1 centred on OffsetX. Example: OffsetX 100, Param1 40,
					// facX 1 gives end points at local X 120 and 80.
					IList<IPoint3D> dimensionLineSizeX = new List<IPoint3D>();
					IPoint3D transformedSizePlus = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedSizePlus.X += facX * (opening.OffsetX + opening.Param1 * 0.5);
					IPoint3D transformedBackSizePlus = plate.LCS.TransformToGCS(transformedSizePlus);
					dimensionLineSizeX.Add(transformedBackSizePlus);
					IPoint3D transformedSizeMinus = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedSizeMinus.X += facX * (opening.OffsetX - opening.Param1 * 0.5);
					IPoint3D transformedBackSizeMinus = plate.LCS.TransformToGCS(transformedSizeMinus);
					dimensionLineSizeX.Add(transformedBackSizeMinus);
					dimensionPolylinesX.Add(dimensionLineSizeX);
				}
				else
				{
					// The rotated centre is (facX·OffsetX, OffsetY) in plate LCS. A copy of the
					// plate LCS is moved there and rotated by Rotation about the plate Z axis.
					IList<IPoint3D> dimensionLineRotatedX = new List<IPoint3D>(); // indicates points
					IPoint3D transformedCentre = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedCentre.X += facX * opening.OffsetX;
					transformedCentre.Y += opening.OffsetY;
					IPoint3D pointG = plate.LCS.TransformToGCS(transformedCentre);
					IMatrix44 newLCS = new Matrix44(plate.LCS); // matrix for dimension
					newLCS.Origin = pointG;
					newLCS.Rotate(opening.Rotation, plate.LCS.AxisZ);
					IPoint3D pointR1 = newLCS.TransformToLCS(new CI.Geometry3D.Point3D(pointG));
					// The end points are ±Param1/2 along the rotated X axis, so the dimension
					// measures the triangle along its own orientation.
					pointR1.X += facX * opening.Param1 * 0.5;
					IPoint3D pointRG = newLCS.TransformToGCS(pointR1);
					dimensionLineRotatedX.Add(pointRG);
					IPoint3D pointR2 = newLCS.TransformToLCS(new CI.Geometry3D.Point3D(pointG));
					pointR2.X -= facX * opening.Param1 * 0.5;
					IPoint3D pointLG = newLCS.TransformToGCS(pointR2);
					dimensionLineRotatedX.Add(pointLG);
					var additionalpolylines = new List<IList<IPoint3D>>();
					additionalpolylines.Add(dimensionLineRotatedX);
					// This dimension is added on its own with its rotated LCS and on the opposite
					// side, because it cannot share the plate-aligned X dimension.
					LinearDimension rotatedOpeningXDimension = new LinearDimension(additionalpolylines);
					rotatedOpeningXDimension.LCS = newLCS;
					rotatedOpeningXDimension.OppositeSide = true;
					rotatedOpeningXDimension.CollisionPoints = collisionPoints;
					dimensions.Add(rotatedOpeningXDimension);
				}
			}
			else if (opening.ShapeCode == ShapeCode1.Wheel_20)
			{
				IList<IPoint3D> dimensionLinePointsSpokedWheelRadius = new List<IPoint3D>();
				// Wheel values for X come from Param11. With no parsed values, no wheel polyline
				// is added, and the base X line is skipped as well (see below), so the X dimension
				// gets no polylines.
				IList<double> spokes = DataHelper.ParseToDoubles(opening.Param11, 1.0);
				if (spokes.Any())
				{
					IPoint3D transformedCentre = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedCentre.X = transformedCentre.X;
					IPoint3D transformedBackCentre = plate.LCS.TransformToGCS(transformedCentre);
					// The wheel chain starts at the origin itself, not at OffsetX, and its first
					// step is spokes[0].
					dimensionLinePointsSpokedWheelRadius.Add(transformedBackCentre);
					IPoint3D transformedFirstSpokeEnd = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedFirstSpokeEnd.X += facX * spokes[0];
					IPoint3D transformedBackFirstSpokeEnd = plate.LCS.TransformToGCS(transformedFirstSpokeEnd);
					dimensionLinePointsSpokedWheelRadius.Add(transformedBackFirstSpokeEnd);
					if (spokes.Count > 1)
					{
						// Spoke values of opposite sign (product below -1e-6) get a separate line
						// from spokes[0] to spokes[0]+spokes[1]. Otherwise the second end is
						// appended to the chain. Example: 30 and -10 give a separate line from 20
						// to 30; 30 and 10 give the chain 0, 30, 40.
						if (spokes[0] * spokes[1] < -1E-06)
						{
							IList<IPoint3D> dimensionLine = new List<IPoint3D>();
							IPoint3D transformedSecondSpokeEnd = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformedSecondSpokeEnd.X += facX * (spokes[0] + spokes[1]);
							IPoint3D transformedBackSecondSpokeEnd = plate.LCS.TransformToGCS(transformedSecondSpokeEnd);
							dimensionLine.Add(transformedBackSecondSpokeEnd);
							IPoint3D transformedSecondSpokeStart = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformedSecondSpokeStart.X += facX * spokes[0];
							IPoint3D transformedBackSecondSpokeStart = plate.LCS.TransformToGCS(transformedSecondSpokeStart);
							dimensionLine.Add(transformedBackSecondSpokeStart);
							dimensionPolylinesX.Add(dimensionLine);
						}
						else
						{
							IPoint3D transformedSecondSpokeEnd = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformedSecondSpokeEnd.X += facX * (spokes[0] + spokes[1]);
							IPoint3D transformedBackSecondSpokeEnd = plate.LCS.TransformToGCS(transformedSecondSpokeEnd);
							dimensionLinePointsSpokedWheelRadius.Add(transformedBackSecondSpokeEnd);
						}
					}
					dimensionPolylinesX.Add(dimensionLinePointsSpokedWheelRadius);
				}
			}
			else if (opening.ShapeCode == ShapeCode1.Rectangle_21 || opening.ShapeCode == ShapeCode1.RectangleIntact_22)
			{
				IList<IPoint3D> dimensionLineRect = new List<IPoint3D>();
				// Rectangles: spokes[0] is the width, centred on OffsetX. The optional spokes[1]
				// is measured back from the far edge.
				IList<double> spokes = DataHelper.ParseToDoubles(opening.Param11, 1.0);
				if (spokes.Any())
				{
					IPoint3D transformedRectStart = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedRectStart.X += facX * (opening.OffsetX - spokes[0] * 0.5);
					IPoint3D transformedBackRectStart = plate.LCS.TransformToGCS(transformedRectStart);
					dimensionLineRect.Add(transformedBackRectStart);
					IPoint3D transformedRectEnd = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedRectEnd.X += facX * (opening.OffsetX + spokes[0] * 0.5);
					IPoint3D transformedBackRectEnd = plate.LCS.TransformToGCS(transformedRectEnd);
					dimensionLineRect.Add(transformedBackRectEnd);
					// The inset part applies only to Rectangle_21; RectangleIntact_22 gets just
					// the width line.
					if (spokes.Count > 1 && opening.ShapeCode == ShapeCode1.Rectangle_21)
					{
						// When both values have the same sign (product above 1e-6), the inset is a
						// separate line ending at the far edge. Otherwise the inset point is
						// appended to the width chain. Example: OffsetX 100, width 40, inset 10
						// gives width 80–120 and inset 110–120; with inset -10 the chain becomes
						// 80, 120, 130.
						if (spokes[0] * spokes[1] > 1E-06)
						{
							IList<IPoint3D> dimensionLineRectInset = new List<IPoint3D>();
							IPoint3D transformedInsetStart = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformedInsetStart.X += facX * (opening.OffsetX + spokes[0] * 0.5 - spokes[1]);
							IPoint3D transformedBackInsetStart = plate.LCS.TransformToGCS(transformedInsetStart);
							dimensionLineRectInset.Add(transformedBackInsetStart);
							IPoint3D transformedInsetEnd = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformedInsetEnd.X += facX * (opening.OffsetX + spokes[0] * 0.5);
							IPoint3D transformedBackInsetEnd = plate.LCS.TransformToGCS(transformedInsetEnd);
							dimensionLineRectInset.Add(transformedBackInsetEnd);
							dimensionPolylinesX.Add(dimensionLineRectInset);
						}
						else
						{
							IPoint3D transformedInsetStart = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformedInsetStart.X += facX * (opening.OffsetX + spokes[0] * 0.5 - spokes[1]);
							IPoint3D transformedBackInsetStart = plate.LCS.TransformToGCS(transformedInsetStart);
							dimensionLineRect.Add(transformedBackInsetStart);
						}
					}
					dimensionPolylinesX.Add(dimensionLineRect);
				}
			}
			// The wheel chain already starts at the origin, so the base OffsetX line is added for
			// every shape except the wheel.
			if (opening.ShapeCode != ShapeCode1.Wheel_20)
			{
				dimensionPolylinesX.Add(dimensionLinePointsX);
			}
			// All X polylines go into one dimension in the plate LCS.
			LinearDimension linearDimensionDimensionX = new LinearDimension(dimensionPolylinesX);
			linearDimensionDimensionX.LCS = plate.LCS;
			linearDimensionDimensionX.OppositeSide = false;
			linearDimensionDimensionX.CollisionPoints = collisionPoints;
			dimensions.Add(linearDimensionDimensionX);
			// line for dimension Y
			IList<IPoint3D> dimensionLinePointsY = new List<IPoint3D>();
			dimensionLinePointsY.Add(openingPosition);
			// The base Y line runs from the origin to OffsetY along plate local Y. No facX is
			// applied to Y.
			IPoint3D transformedOffsetY = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
			transformedOffsetY.Y += opening.OffsetY;
			IPoint3D transformedBackOffsetY = plate.LCS.TransformToGCS(transformedOffsetY);
			dimensionLinePointsY.Add(transformedBackOffsetY);
			IList<IList<IPoint3D>> dimensionPolylinesY = new List<IList<IPoint3D>>();
			// Circle and hexagon enter this branch but add nothing, so only the triangle gets a Y
			// size.
			if (opening.ShapeCode == ShapeCode1.Circle_8 || opening.ShapeCode == ShapeCode1.TriangleEqualilateral_1 || opening.ShapeCode == ShapeCode1.Hexagon_32)
			{
				if (opening.ShapeCode == ShapeCode1.TriangleEqualilateral_1)
				{
					if (CI.Extension.IsZero(opening.Rotation, 1E-04))
					{
						IList<IPoint3D> dimensionLineSizeY = new List<IPoint3D>();
						IPoint3D transformedSizePlus = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
						// Unrotated triangle: Param2 centred on OffsetY. Example: OffsetY 60,
						// Param2 30 gives end points at Y 75 and 45.
						transformedSizePlus.Y += opening.OffsetY + opening.Param2 * 0.5;
						IPoint3D transformedBackSizePlus = plate.LCS.TransformToGCS(transformedSizePlus);
						dimensionLineSizeY.Add(transformedBackSizePlus);
						// for Y
						IPoint3D transformedSizeMinus = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
						transformedSizeMinus.Y += opening.OffsetY - opening.Param2 * 0.5;
						IPoint3D transformedBackSizeMinus = plate.LCS.TransformToGCS(transformedSizeMinus);
						dimensionLineSizeY.Add(transformedBackSizeMinus);
						dimensionPolylinesY.Add(dimensionLineSizeY);
					}
					else
					{
						IList<IPoint3D> additionalPoints = new List<IPoint3D>(); // indicates points
						IPoint3D transformedCentre = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
						// The centre here adds OffsetX without facX.
						transformedCentre.X += opening.OffsetX;
						transformedCentre.Y += opening.OffsetY;
						IPoint3D pointG = plate.LCS.TransformToGCS(transformedCentre);
						IMatrix44 newLCS = new Matrix44(plate.LCS); // matrix for dimension
						newLCS.Origin = pointG;
						newLCS.Rotate(opening.Rotation, plate.LCS.AxisZ);
						IPoint3D pointR1 = newLCS.TransformToLCS(new CI.Geometry3D.Point3D(pointG));
						pointR1.Y += opening.Param2 * 0.5;
						IPoint3D pointRG = newLCS.TransformToGCS(pointR1);
						additionalPoints.Add(pointRG);
						IPoint3D pointR2 = newLCS.TransformToLCS(new CI.Geometry3D.Point3D(pointG));
						pointR2.Y -= opening.Param2 * 0.5;
						IPoint3D pointLG = newLCS.TransformToGCS(pointR2);
						additionalPoints.Add(pointLG);
						// The axes of the rotated frame are swapped, as for the main Y dimension
						// below, so this dimension runs along the rotated Y direction.
						IMatrix44 newLCSX = new Matrix44(newLCS.AxisY, newLCS.AxisX); // matrix for dimension
						var polylines = new List<IList<IPoint3D>>();
						polylines.Add(additionalPoints);
						LinearDimension rotatedOpeningDimension = new LinearDimension(polylines);
						rotatedOpeningDimension.LCS = newLCSX;
						rotatedOpeningDimension.OppositeSide = true;
						rotatedOpeningDimension.CollisionPoints = collisionPoints;
						dimensions.Add(rotatedOpeningDimension);
					}
				}
			}
			else if (opening.ShapeCode == ShapeCode1.Wheel_20)
			{
				// For a wheel, the Y chain starts at half the height of the plate's 2D outline
				// bounds and steps by the Param12 values. Example: height 300 on the top side with
				// values 50 and 40 gives points at 150, 100 and 60. On the bottom side both signs
				// flip, giving -150, -100 and -60.
				double radius = GeomTools.ConvertTo2D(opening.Plate.Geometry, opening.Plate.LCS).Outline.Bounds.Height; // for the radius (Y)
				double facY = 1.0;
				if (opening.PositionCode == PositionCode.PlateBottomSide)
				{
					radius *= -1.0;
					facY = -1.0;
				}
				IList<IPoint3D> dimensionLine = new List<IPoint3D>();
				// Only the first two parsed values are used.
				IList<double> spokes = DataHelper.ParseToDoubles(opening.Param12, 1.0);
				if (spokes.Any())
				{
					IPoint3D transformedWheel = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedWheel.Y += radius * 0.5;
					IPoint3D transformedBackWheel = plate.LCS.TransformToGCS(transformedWheel);
					dimensionLine.Add(transformedBackWheel);
					IPoint3D transformedFirstSpokeEnd = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedFirstSpokeEnd.Y += radius * 0.5 - facY * spokes[0];
					IPoint3D transformedBackFirstSpokeEnd = plate.LCS.TransformToGCS(transformedFirstSpokeEnd);
					dimensionLine.Add(transformedBackFirstSpokeEnd);
					if (spokes.Count > 1)
					{
						IPoint3D transformedSecondSpokeEnd = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
						transformedSecondSpokeEnd.Y += radius * 0.5 - facY * spokes[0] - facY * spokes[1];
						IPoint3D transformedBackSecondSpokeEnd = plate.LCS.TransformToGCS(transformedSecondSpokeEnd);
						dimensionLine.Add(transformedBackSecondSpokeEnd);
					}
					dimensionPolylinesY.Add(dimensionLine);
				}
			}
			else if (opening.ShapeCode == ShapeCode1.Rectangle_21 || opening.ShapeCode == ShapeCode1.RectangleIntact_22)
			{
				// Rectangles use the same start at half the outline height, but only the first
				// Param12 value is dimensioned.
				double radiusRec = GeomTools.ConvertTo2D(opening.Plate.Geometry, opening.Plate.LCS).Outline.Bounds.Height; // for the radius (Y)
				double facY = 1.0;
				if (opening.PositionCode == PositionCode.PlateBottomSide)
				{
					radiusRec *= -1.0;
					facY = -1.0;
				}
				IList<IPoint3D> dimensionLineRec = new List<IPoint3D>();
				IList<double> spokes = DataHelper.ParseToDoubles(opening.Param12, 1.0);
				if (spokes.Any())
				{
					IPoint3D transformedRec = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedRec.Y += radiusRec * 0.5;
					IPoint3D transformedBackRec = plate.LCS.TransformToGCS(transformedRec);
					dimensionLineRec.Add(transformedBackRec);
					IPoint3D transformedFirstSpokeEnd = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedFirstSpokeEnd.Y += radiusRec * 0.5 - facY * spokes[0];
					IPoint3D transformedBackFirstSpokeEnd = plate.LCS.TransformToGCS(transformedFirstSpokeEnd);
					dimensionLineRec.Add(transformedBackFirstSpokeEnd);
					dimensionPolylinesY.Add(dimensionLineRec);
				}
			}
			// The base Y line is added for every shape, including the wheel, unlike the X base
			// line.
			dimensionPolylinesY.Add(dimensionLinePointsY);
			// Building the matrix from AxisY then AxisX swaps the plate axes, so the linear
			// dimension measures along plate local Y.
			IMatrix44 newLCSY = new Matrix44(plate.LCS.AxisY, plate.LCS.AxisX); // matrix for dimension
			LinearDimension linearDimensionDimensionY = new LinearDimension(dimensionPolylinesY);
			linearDimensionDimensionY.LCS = newLCSY;
			linearDimensionDimensionY.OppositeSide = false;
			linearDimensionDimensionY.CollisionPoints = collisionPoints;
			dimensions.Add(linearDimensionDimensionY);
			// create dimension for opening position
			if (opening.OpeningStiffener)
			{
				// Only circle and triangle openings get the stiffener dimension; other shapes with
				// a stiffener get none.
				if (opening.ShapeCode == ShapeCode1.Circle_8 || opening.ShapeCode == ShapeCode1.TriangleEqualilateral_1)
				{
					List<IPoint3D> refLinePoints = new List<IPoint3D>();
					foreach (var plateRef in plates)
					{
						// Every part in plates is cast to IPlate, so the cast throws if any part
						// is not a plate. Outlines of all plates, not just this one, become the
						// collision points of this dimension.
						GeomOperation.ConvertPolylineToPointList(((IPlate)plateRef).Geometry.Outline, refLinePoints, true, 15.0);
					}
					IPoint3D transformedAndBack = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedAndBack.X += opening.OffsetX;
					transformedAndBack.Y += opening.OffsetY;
					// Setting local Z to 0 puts the centre on the plate LCS plane before it is
					// shifted by OffsetX and OffsetY.
					transformedAndBack.Z = 0.0;						
					IPoint3D pointOpeningPosition = plate.LCS.TransformToGCS(transformedAndBack);
					IList<IPoint3D> dimensionLineZ = new List<IPoint3D>();
					IPoint3D transformedFront = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(pointOpeningPosition));
					// The stiffener width is split evenly across local Z. Example: width 20 gives
					// points at Z -10 and +10.
					transformedFront.Z -= opening.OpeningStiffenerWidth * 0.5;
					IPoint3D transformedBackFront = plate.LCS.TransformToGCS(transformedFront);
					dimensionLineZ.Add(transformedBackFront);
					IPoint3D transformedRear = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(pointOpeningPosition));
					transformedRear.Z += opening.OpeningStiffenerWidth * 0.5;
					IPoint3D transformedBackBack = plate.LCS.TransformToGCS(transformedRear);
					dimensionLineZ.Add(transformedBackBack);
					// The frame uses plate Z as its first axis and has its origin at the opening,
					// so the dimension measures across the plate thickness direction.
					IMatrix44 newLCSZ = new Matrix44(plate.LCS.AxisZ, plate.LCS.AxisY); // new lcs perpendicular to the surface
					newLCSZ.Origin = pointOpeningPosition;
					var polylines = new List<IList<IPoint3D>>();
					polylines.Add(dimensionLineZ);
					LinearDimension dimensionZ = new LinearDimension(polylines); 
					dimensionZ.LCS = newLCSZ;
					dimensionZ.OppositeSide = true;
					dimensionZ.CollisionPoints = refLinePoints;
					dimensions.Add(dimensionZ);
				}
			}
		}

		/// <summary>
		/// Uses the first part that is an IPlate of type FinPlate, and returns without output if
		/// there is none. A bolted connection also returns without output when no fastener grid on
		/// that plate matches the operation id. Welded connections go on with no grid.
		/// </summary>
		private void DrawDimensionLinesFinPlate(IFinPlateParam finParam, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
		{
			// find fin plate
			IConnectionPart plateFoundPart = plates.FirstOrDefault((IConnectionPart x) => x is IPlate plate && plate.PartType == ConnectionPartType.FinPlate);
			if (plateFoundPart == null)
			{
				// no finplate, weird
				return;
			}
			IPlate plateFound = plateFoundPart as IPlate;
			if (plateFound != null)
			{
				// The `?.` turns a null grid collection into a null grid instead of an exception.
				IFastenerGrid fastenerGridFound = model.GetFastenerGridsOnPlate(plateFound)?.FirstOrDefault((IFastenerGrid x) => x.OperationId == finParam.OperationId);
				if (finParam.ConnectionType == SyneLin.Connections.Data.ConnectionType.Bolted && fastenerGridFound == null)
				{
					// no fasteners found, but should be present
					return;
				}
				// Shear fastening leaves the bottom offset point out of the height chain further
				// down.
				bool isShear = finParam.Fastening.UniqueType == SyneLin.Connections.Data.UniqueType.Shear;
				List<IPoint3D> collisionPoints = new List<IPoint3D>();
				GeomOperation.ConvertPolylineToPointList(plateFound.Geometry.Outline, collisionPoints, false, 15.0);
				// line for dimension
				var polyLine = new List<IList<IPoint3D>>();
				IList<IPoint3D> dimensionLinePoints = new List<IPoint3D>();
				IPoint3D beamContact1;
				IPoint3D beamContact2;
				// The last segment of OriginalGeometry's outline is taken as the beam contact
				// edge, so the outline must not be empty. When Member1 is at position 1, the
				// segment's end points are swapped.
				bool reverse = CI.Extension.IsEqual(finParam.Member1.PositionOnRefLine, 1.0, 0.0000000001);
				if (reverse)
				{
					beamContact1 = new CI.Geometry3D.Point3D(plateFound.OriginalGeometry.Outline[plateFound.OriginalGeometry.Outline.Count - 1].EndPoint);
					beamContact2 = new CI.Geometry3D.Point3D(plateFound.OriginalGeometry.Outline[plateFound.OriginalGeometry.Outline.Count - 1].StartPoint);
				}
				else 
				{
					beamContact1 = new CI.Geometry3D.Point3D(plateFound.OriginalGeometry.Outline[plateFound.OriginalGeometry.Outline.Count - 1].StartPoint);
					beamContact2 = new CI.Geometry3D.Point3D(plateFound.OriginalGeometry.Outline[plateFound.OriginalGeometry.Outline.Count - 1].EndPoint);
				}
				
				IPoint3D beamContact2Lcs = plateFound.LCS.TransformToLCS(beamContact2);
				// The gap is added along local X, or subtracted in the reversed case. Example:
				// contact X 0 and gap 10 gives 10, or -10 when reversed.
				beamContact2Lcs.X = reverse ? (beamContact2Lcs.X - finParam.Gap) : (beamContact2Lcs.X + finParam.Gap);
				IPoint3D beamContact2withGap = plateFound.LCS.TransformToGCS(beamContact2Lcs);
				// The chain runs contact1, then the gap point, then contact2, so the contact-edge
				// length and the gap appear as consecutive segments.
				dimensionLinePoints.Add(beamContact1);
				dimensionLinePoints.Add(beamContact2withGap);
				dimensionLinePoints.Add(beamContact2);
			
				// part for 'spacing from the connecting beam'
				if (finParam.ConnectionType == SyneLin.Connections.Data.ConnectionType.Bolted)
				{
					if (!IsFasteningExploded(finParam.Fastening))
					{
						// Bolt X positions from the grid LCS are extended with contact1 and the
						// gap point, so the bolt spacing is measured from the beam face.
						IEnumerable<IPoint3D> boltsX = GetDimensionLinePointsFromBegin(false, fastenerGridFound?.LCS, finParam.Fastening);
						IList<IPoint3D> boltChainX = boltsX.ToList();
						boltChainX.Add(beamContact1);
						boltChainX.Add(beamContact2withGap);
		
						if (boltChainX.Count > 1)
						{
							polyLine.Add(boltChainX);
						}
					}
				}
				polyLine.Add(dimensionLinePoints);
				// Welded fin plates get an additional line spanning the contact edge.
				if (finParam.ConnectionType == SyneLin.Connections.Data.ConnectionType.Welded)
				{
					IList<IPoint3D> contactEdgeLine = new List<IPoint3D>();
					contactEdgeLine.Add(beamContact1);
					contactEdgeLine.Add(beamContact2);
					polyLine.Add(contactEdgeLine);
				}
			
				// create dimension
				LinearDimension linearDimension = new LinearDimension(polyLine);
				linearDimension.LCS = plateFound.LCS;
				linearDimension.OppositeSide = false;
				linearDimension.CollisionPoints = collisionPoints;
				dimensions.Add(linearDimension);
			
				// height
				IMatrix44 newLCS = new Matrix44(plateFound.LCS); // matrix for dimension
				newLCS.Rotate(Math.PI * 0.5, newLCS.AxisZ);
			
				// Top and bottom are the ends of the first outline segment. OffsetTop is
				// subtracted from the top's local Y and OffsetBottom added to the bottom's.
				// Example: top Y 200 with OffsetTop 30 gives 170.
				var points2d = plateFound.OriginalGeometry.Outline;
				IPoint3D top = points2d[0].StartPoint;
				IPoint3D bot = points2d[0].EndPoint;
				var topOffsetPointLcs = plateFound.LCS.TransformToLCS(top);
				topOffsetPointLcs.Y -= finParam.OffsetTop;
				var topOffsetPoint = plateFound.LCS.TransformToGCS(topOffsetPointLcs);
				var bottomOffsetPointLcs = plateFound.LCS.TransformToLCS(bot);
				bottomOffsetPointLcs.Y += finParam.OffsetBottom;
				var bottomOffsetPoint = plateFound.LCS.TransformToGCS(bottomOffsetPointLcs);
				IList<IPoint3D> pointsHeight = new List<IPoint3D>();
				pointsHeight.Add(topOffsetPoint);
				pointsHeight.Add(top);
				pointsHeight.Add(bot);
				// The chain is topOffset, top, bot, and then bottomOffset only when the fastening
				// is not shear.
				if (!isShear)
				{
					pointsHeight.Add(bottomOffsetPoint);
				}
				IList<IList<IPoint3D>> listToDimension = new List<IList<IPoint3D>>();
				if (finParam.ConnectionType == SyneLin.Connections.Data.ConnectionType.Bolted)
				{
					if (!IsFasteningExploded(finParam.Fastening))
					{
						// Bolt Y positions are followed by bot and top, so the bolt rows are
						// measured against the plate edges.
						IEnumerable<IPoint3D> boltsY = GetDimensionLinePointsFromBegin(true, fastenerGridFound?.LCS, finParam.Fastening);
						IList<IPoint3D> boltChainY = boltsY.ToList();
						boltChainY.Add(bot);
						boltChainY.Add(top);
						if (boltChainY.Count > 1)
						{
							listToDimension.Add(boltChainY);
						}
					}
				}
				listToDimension.Add(pointsHeight);
				// The height dimension is placed on the opposite side and reuses the fin plate
				// outline as collision points.
				LinearDimension linearDimensionFin = new LinearDimension(listToDimension);
				linearDimensionFin.DimensionPosition = 0.08;
				linearDimensionFin.LCS = newLCS;
				linearDimensionFin.OppositeSide = true;
				linearDimensionFin.CollisionPoints = collisionPoints;
				dimensions.Add(linearDimensionFin);
			}
		}
	}
}
