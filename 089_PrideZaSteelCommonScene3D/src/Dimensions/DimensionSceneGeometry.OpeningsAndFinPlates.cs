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
		/// Adds an X dimension (position and size), a Y dimension (position and size), and, for a
		/// stiffened circle or triangle, a stiffener-width dimension. Does nothing when the opening
		/// has no plate.
		/// </summary>
		private void DrawDimensionLinesOpening(IPlateOpeningParam opening, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
		{
			IPlate plate = opening.Plate;
			if (plate == null)
			{
				return;
			}
			List<IPoint3D> collisionPoints = new List<IPoint3D>();
			// One collision-point list is shared by the X and Y dimensions of this plate.
			GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, collisionPoints, false, 15.0);
			Media3D.Point3D pointOnMember;
			Plane3D cutPlane;
			if (CI.Extension.IsEqual(opening.Member.PositionOnRefLine, 0, 0.0000000001) || CI.Extension.IsEqual(opening.Member.PositionOnRefLine, 1, 0.0000000001))
			{
			    // Connection point is at the end/start of member
			    StraightLine dirLine = opening.Member.GetToConnectionDir();
			    // The point is moved 10 units along the connection direction before the plane is
			    // looked up, so it is not taken exactly at the member end.
			    pointOnMember = GeomOperation.ToMediaPoint(opening.Member.ConnectionPoint) + 10 * dirLine.Direction;
			    cutPlane = ConnectedBeamTools.GetPlaneAtClosestPoint(opening.Member, pointOnMember);
			}
			else
			{
			    IPoint3D handPoint = null;
			    // For an interior position only the first reference-line segment is used. The cut
			    // plane is normal to that segment at the interpolated point.
			    ILineSegment3D refLineLineSegment = opening.Member.ReferenceLine[0] as ILineSegment3D;
			    GeomOperation.GetPointOnSegment(refLineLineSegment, opening.Member.PositionOnRefLine, ref handPoint);
			
			    pointOnMember = GeomOperation.ToMediaPoint(handPoint);
			    cutPlane = new Plane3D(pointOnMember, GeomOperation.GetDirection(refLineLineSegment));
			}
			// This projects pointOnMember onto the cut plane along its normal. The result is the
			// origin every opening dimension below is measured from.
			Media3D.Point3D plintersect = cutPlane.GetIntersection(pointOnMember, cutPlane.NormalVector);
			IPoint3D openingPosition = new CI.Geometry3D.Point3D(plintersect.X, plintersect.Y, plintersect.Z);
			// facX flips the X direction when the connection is at the member end
			// (PositionOnRefLine 1), so X offsets follow the member. For example, OffsetX 50 gives
			// local X +50 at the start but -50 at the end.
			double facX = ((CI.Extension.IsEqual(opening.Member.PositionOnRefLine, 1.0, 0.0000000001)) ? (-1.0) : 1.0);
			IList<IPoint3D> dimensionLinePointsX = new List<IPoint3D>();
			dimensionLinePointsX.Add(openingPosition);
			IPoint3D transformed = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
			transformed.X += facX * opening.OffsetX;
			IPoint3D transformedBack = plate.LCS.TransformToGCS(transformed);
			dimensionLinePointsX.Add(transformedBack);
			IList<IList<IPoint3D>> dimensionPolylinesX = new List<IList<IPoint3D>>();
			// Unrotated shapes: Param1 is centred on OffsetX. For example, OffsetX 100 and Param1
			// 40 give a line from 80 to 120 when facX is 1.
			if (opening.ShapeCode == ShapeCode1.Circle_8 || opening.ShapeCode == ShapeCode1.TriangleEqualilateral_1 || opening.ShapeCode == ShapeCode1.Hexagon_32)
			{
				// Circle and hexagon are always measured along the plate axes whatever their
				// rotation. Only a triangle rotated by more than 1E-04 gets its own rotated
				// dimension.
				if (CI.Extension.IsZero(opening.Rotation, 1E-04) || opening.ShapeCode == ShapeCode1.Circle_8 || opening.ShapeCode == ShapeCode1.Hexagon_32)
				{
					IList<IPoint3D> dimensionLine1 = new List<IPoint3D>();
					IPoint3D transformed4 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformed4.X += facX * (opening.OffsetX + opening.Param1 * 0.5);
					IPoint3D transformedBack6 = plate.LCS.TransformToGCS(transformed4);
					dimensionLine1.Add(transformedBack6);
					IPoint3D transformed5 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformed5.X += facX * (opening.OffsetX - opening.Param1 * 0.5);
					IPoint3D transformedBack7 = plate.LCS.TransformToGCS(transformed5);
					dimensionLine1.Add(transformedBack7);
					dimensionPolylinesX.Add(dimensionLine1);
				}
				else
				{
					IList<IPoint3D> dimensionLine2 = new List<IPoint3D>(); // indicates points
					IPoint3D transformed7 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformed7.X += facX * opening.OffsetX;
					transformed7.Y += opening.OffsetY;
					IPoint3D pointG = plate.LCS.TransformToGCS(transformed7);
					// The rotated frame is centred on the opening and turned by Rotation about the
					// plate Z axis, so Param1 is measured along the turned X. It is added as a
					// separate dimension on the opposite side.
					IMatrix44 newLCS = new Matrix44(plate.LCS); // matrix for dimension
					newLCS.Origin = pointG;
					newLCS.Rotate(opening.Rotation, plate.LCS.AxisZ);
					IPoint3D pointR1 = newLCS.TransformToLCS(new CI.Geometry3D.Point3D(pointG));
					pointR1.X += facX * opening.Param1 * 0.5;
					IPoint3D pointRG = newLCS.TransformToGCS(pointR1);
					dimensionLine2.Add(pointRG);
					IPoint3D pointR2 = newLCS.TransformToLCS(new CI.Geometry3D.Point3D(pointG));
					pointR2.X -= facX * opening.Param1 * 0.5;
					IPoint3D pointLG = newLCS.TransformToGCS(pointR2);
					dimensionLine2.Add(pointLG);
					var additionalpolylines = new List<IList<IPoint3D>>();
					additionalpolylines.Add(dimensionLine2);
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
				// If Param11 yields no values, the wheel adds nothing to the X dimension, because
				// the position line is skipped for wheels below.
				IList<double> spokes = DataHelper.ParseToDoubles(opening.Param11, 1.0);
				if (spokes.Any())
				{
					IPoint3D transformed2 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformed2.X = transformed2.X;
					IPoint3D transformedBack2 = plate.LCS.TransformToGCS(transformed2);
					dimensionLinePointsSpokedWheelRadius.Add(transformedBack2);
					IPoint3D transformed3 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformed3.X += facX * spokes[0];
					IPoint3D transformedBack3 = plate.LCS.TransformToGCS(transformed3);
					dimensionLinePointsSpokedWheelRadius.Add(transformedBack3);
					if (spokes.Count > 1)
					{
						// A negative product means spokes[0] and spokes[1] have opposite signs, so
						// the second value points back toward the centre and gets its own
						// polyline. With 100 and -20 that line runs from 80 to 100. With 100 and
						// 20 the points stay one chain: 0, 100, 120.
						if (spokes[0] * spokes[1] < -1E-06)
						{
							IList<IPoint3D> dimensionLine = new List<IPoint3D>();
							IPoint3D transformed227 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformed227.X += facX * (spokes[0] + spokes[1]);
							IPoint3D transformedBack231 = plate.LCS.TransformToGCS(transformed227);
							dimensionLine.Add(transformedBack231);
							IPoint3D transformed229 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformed229.X += facX * spokes[0];
							IPoint3D transformedBack233 = plate.LCS.TransformToGCS(transformed229);
							dimensionLine.Add(transformedBack233);
							dimensionPolylinesX.Add(dimensionLine);
						}
						else
						{
							IPoint3D transformed236 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformed236.X += facX * (spokes[0] + spokes[1]);
							IPoint3D transformedBack238 = plate.LCS.TransformToGCS(transformed236);
							dimensionLinePointsSpokedWheelRadius.Add(transformedBack238);
						}
					}
					dimensionPolylinesX.Add(dimensionLinePointsSpokedWheelRadius);
				}
			}
			else if (opening.ShapeCode == ShapeCode1.Rectangle_21 || opening.ShapeCode == ShapeCode1.RectangleIntact_22)
			{
				IList<IPoint3D> dimensionLineRect = new List<IPoint3D>();
				// Rectangles: spokes2[0] is the width, centred on OffsetX. The optional spokes2[1]
				// is measured back from the far edge.
				IList<double> spokes2 = DataHelper.ParseToDoubles(opening.Param11, 1.0);
				if (spokes2.Any())
				{
					IPoint3D transformed311 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformed311.X += facX * (opening.OffsetX - spokes2[0] * 0.5);
					IPoint3D transformedBack315 = plate.LCS.TransformToGCS(transformed311);
					dimensionLineRect.Add(transformedBack315);
					IPoint3D transformed312 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformed312.X += facX * (opening.OffsetX + spokes2[0] * 0.5);
					IPoint3D transformedBack317 = plate.LCS.TransformToGCS(transformed312);
					dimensionLineRect.Add(transformedBack317);
					// Only Rectangle_21 uses the second value; RectangleIntact_22 gets the width
					// only.
					if (spokes2.Count > 1 && opening.ShapeCode == ShapeCode1.Rectangle_21)
					{
						// Here the sign test is the reverse of the wheel's. Same-sign values get a
						// separate polyline, and zero or opposite signs extend the main chain.
						// With OffsetX 100, width 60 and second value 10, the extra point sits at
						// 120, measured back from the edge at 130.
						if (spokes2[0] * spokes2[1] > 1E-06)
						{
							IList<IPoint3D> dimensionLine2 = new List<IPoint3D>();
							IPoint3D transformed314 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformed314.X += facX * (opening.OffsetX + spokes2[0] * 0.5 - spokes2[1]);
							IPoint3D transformedBack318 = plate.LCS.TransformToGCS(transformed314);
							dimensionLine2.Add(transformedBack318);
							IPoint3D transformed315 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformed315.X += facX * (opening.OffsetX + spokes2[0] * 0.5);
							IPoint3D transformedBack319 = plate.LCS.TransformToGCS(transformed315);
							dimensionLine2.Add(transformedBack319);
							dimensionPolylinesX.Add(dimensionLine2);
						}
						else
						{
							IPoint3D transformed316 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
							transformed316.X += facX * (opening.OffsetX + spokes2[0] * 0.5 - spokes2[1]);
							IPoint3D transformedBack320 = plate.LCS.TransformToGCS(transformed316);
							dimensionLineRect.Add(transformedBack320);
						}
					}
					dimensionPolylinesX.Add(dimensionLineRect);
				}
			}
			// Wheels get no OffsetX position line; their X chain starts at the opening position
			// itself.
			if (opening.ShapeCode != ShapeCode1.Wheel_20)
			{
				dimensionPolylinesX.Add(dimensionLinePointsX);
			}
			LinearDimension linearDimensionDimensionX = new LinearDimension(dimensionPolylinesX);
			linearDimensionDimensionX.LCS = plate.LCS;
			linearDimensionDimensionX.OppositeSide = false;
			linearDimensionDimensionX.CollisionPoints = collisionPoints;
			dimensions.Add(linearDimensionDimensionX);
			// line for dimension Y
			IList<IPoint3D> dimensionLinePointsY = new List<IPoint3D>();
			dimensionLinePointsY.Add(openingPosition);
			IPoint3D transformed6 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
			// Unlike X, the Y offset is not scaled by facX.
			transformed6.Y += opening.OffsetY;
			IPoint3D transformedBack8 = plate.LCS.TransformToGCS(transformed6);
			dimensionLinePointsY.Add(transformedBack8);
			IList<IList<IPoint3D>> dimensionPolylinesY = new List<IList<IPoint3D>>();
			// Circle and hexagon add nothing beyond the position line in Y; only the triangle adds
			// its Param2 size.
			if (opening.ShapeCode == ShapeCode1.Circle_8 || opening.ShapeCode == ShapeCode1.TriangleEqualilateral_1 || opening.ShapeCode == ShapeCode1.Hexagon_32)
			{
				if (opening.ShapeCode == ShapeCode1.TriangleEqualilateral_1)
				{
					if (CI.Extension.IsZero(opening.Rotation, 1E-04))
					{
						IList<IPoint3D> dimensionLineYRotated = new List<IPoint3D>();
						IPoint3D transformed8 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
						transformed8.Y += opening.OffsetY + opening.Param2 * 0.5;
						IPoint3D transformedBack10 = plate.LCS.TransformToGCS(transformed8);
						dimensionLineYRotated.Add(transformedBack10);
						// for Y
						IPoint3D transformed9 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
						transformed9.Y += opening.OffsetY - opening.Param2 * 0.5;
						IPoint3D transformedBack11 = plate.LCS.TransformToGCS(transformed9);
						dimensionLineYRotated.Add(transformedBack11);
						dimensionPolylinesY.Add(dimensionLineYRotated);
					}
					else
					{
						IList<IPoint3D> additionalPoints = new List<IPoint3D>(); // indicates points
						IPoint3D transformed18 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
						transformed18.X += opening.OffsetX;
						transformed18.Y += opening.OffsetY;
						IPoint3D pointG = plate.LCS.TransformToGCS(transformed18);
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
						// The axes are swapped as for the plate Y dimension below, so this
						// dimension runs along the rotated Y.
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
				// Half the plate's 2D outline height is used as the distance from the opening
				// position to the plate edge. For example, a height of 300 puts the edge at +150;
				// spokes 20 and 15 give 130 and 115. On PlateBottomSide both signs flip, giving
				// -150, -130 and -115.
				double radius = GeomTools.ConvertTo2D(opening.Plate.Geometry, opening.Plate.LCS).Outline.Bounds.Height; // for the radius (Y)
				double facY = 1.0;
				if (opening.PositionCode == PositionCode.PlateBottomSide)
				{
					radius *= -1.0;
					facY = -1.0;
				}
				IList<IPoint3D> dimensionLine = new List<IPoint3D>();
				// spokes[0] is read without a count check, so Param12 must yield at least one
				// value for a wheel.
				IList<double> spokes = DataHelper.ParseToDoubles(opening.Param12, 1.0);
				IPoint3D transformedWheel = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
				transformedWheel.Y += radius * 0.5;
				IPoint3D transformedBackWheel = plate.LCS.TransformToGCS(transformedWheel);
				dimensionLine.Add(transformedBackWheel);
				IPoint3D transformed238 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
				transformed238.Y += radius * 0.5 - facY * spokes[0];
				IPoint3D transformedBack240 = plate.LCS.TransformToGCS(transformed238);
				dimensionLine.Add(transformedBack240);
				if (spokes.Count > 1)
				{
					IPoint3D transformed243 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformed243.Y += radius * 0.5 - facY * spokes[0] - facY * spokes[1];
					IPoint3D transformedBack245 = plate.LCS.TransformToGCS(transformed243);
					dimensionLine.Add(transformedBack245);
				}
				dimensionPolylinesY.Add(dimensionLine);
			}
			else if (opening.ShapeCode == ShapeCode1.Rectangle_21 || opening.ShapeCode == ShapeCode1.RectangleIntact_22)
			{
				// Rectangles use only the first Param12 value, measured from the same half-height
				// edge as the wheel.
				double radiusRec = GeomTools.ConvertTo2D(opening.Plate.Geometry, opening.Plate.LCS).Outline.Bounds.Height; // for the radius (Y)
				double facY = 1.0;
				if (opening.PositionCode == PositionCode.PlateBottomSide)
				{
					radiusRec *= -1.0;
					facY = -1.0;
				}
				IList<IPoint3D> dimensionLineRec = new List<IPoint3D>();
				IList<double> spokes = DataHelper.ParseToDoubles(opening.Param12, 1.0);
				IPoint3D transformed46 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
				transformed46.Y += radiusRec * 0.5;
				IPoint3D transformedBack46 = plate.LCS.TransformToGCS(transformed46);
				dimensionLineRec.Add(transformedBack46);
				IPoint3D transformed4646 = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
				transformed4646.Y += radiusRec * 0.5 - facY * spokes[0];
				IPoint3D transformedBack4646 = plate.LCS.TransformToGCS(transformed4646);
				dimensionLineRec.Add(transformedBack4646);
				dimensionPolylinesY.Add(dimensionLineRec);
			}
			dimensionPolylinesY.Add(dimensionLinePointsY);
			// Swapping X and Y makes the dimension measure along the plate's Y axis.
			IMatrix44 newLCSY = new Matrix44(plate.LCS.AxisY, plate.LCS.AxisX); // matrix for dimension
			LinearDimension linearDimensionDimensionY = new LinearDimension(dimensionPolylinesY);
			linearDimensionDimensionY.LCS = newLCSY;
			linearDimensionDimensionY.OppositeSide = false;
			linearDimensionDimensionY.CollisionPoints = collisionPoints;
			dimensions.Add(linearDimensionDimensionY);
			// create dimension for opening position
			if (opening.OpeningStiffener)
			{
				// The stiffener width is drawn across the plate thickness, centred on the plate
				// plane at the opening centre. For example, width 20 gives Z -10 to +10.
				if (opening.ShapeCode == ShapeCode1.Circle_8 || opening.ShapeCode == ShapeCode1.TriangleEqualilateral_1)
				{
					List<IPoint3D> refLinePoints = new List<IPoint3D>();
					// Collision points for this dimension come from every plate passed in, not
					// only the opening's plate.
					foreach (var plateRef in plates)
					{
						GeomOperation.ConvertPolylineToPointList(((IPlate)plateRef).Geometry.Outline, refLinePoints, true, 15.0);
					}
					IPoint3D transformedAndBack = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(openingPosition));
					transformedAndBack.X += opening.OffsetX;
					transformedAndBack.Y += opening.OffsetY;
					// Z is reset so the centre lies on the plate's local XY plane before the
					// ±half-width shift.
					transformedAndBack.Z = 0.0;						
					IPoint3D pointOpeningPosition = plate.LCS.TransformToGCS(transformedAndBack);
					IList<IPoint3D> dimensionLineZ = new List<IPoint3D>();
					IPoint3D transformedFront = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(pointOpeningPosition));
					transformedFront.Z -= opening.OpeningStiffenerWidth * 0.5;
					IPoint3D transformedBackFront = plate.LCS.TransformToGCS(transformedFront);
					dimensionLineZ.Add(transformedBackFront);
					IPoint3D transformedRear = plate.LCS.TransformToLCS(new CI.Geometry3D.Point3D(pointOpeningPosition));
					transformedRear.Z += opening.OpeningStiffenerWidth * 0.5;
					IPoint3D transformedBackBack = plate.LCS.TransformToGCS(transformedRear);
					dimensionLineZ.Add(transformedBackBack);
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
		/// Adds the gap and bolt-spacing chain along the fin plate's X, and the height chain with
		/// top and bottom offsets along its Y.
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
				// The grid is matched to this fin plate by OperationId. A missing grid is
				// tolerated only when the connection is not bolted.
				IFastenerGrid fastenerGridFound = model.GetFastenerGridsOnPlate(plateFound)?.FirstOrDefault((IFastenerGrid x) => x.OperationId == finParam.OperationId);
				if (finParam.ConnectionType == SyneLin.Connections.Data.ConnectionType.Bolted && fastenerGridFound == null)
				{
					// no fasteners found, but should be present
					return;
				}
				// For shear fastening the bottom offset point is left out of the height chain.
				bool isShear = finParam.Fastening.UniqueType == SyneLin.Connections.Data.UniqueType.Shear;
				List<IPoint3D> collisionPoints = new List<IPoint3D>();
				GeomOperation.ConvertPolylineToPointList(plateFound.Geometry.Outline, collisionPoints, false, 15.0);
				// line for dimension
				var polyLine = new List<IList<IPoint3D>>();
				IList<IPoint3D> dimensionLinePoints = new List<IPoint3D>();
				IPoint3D beamContact1;
				IPoint3D beamContact2;
				bool reverse = CI.Extension.IsEqual(finParam.Member1.PositionOnRefLine, 1.0, 0.0000000001);
				if (reverse)
				{
					// The last segment of the original outline is taken as the edge against the
					// beam. reverse swaps its ends so the gap is laid off from the other end.
					beamContact1 = new CI.Geometry3D.Point3D(plateFound.OriginalGeometry.Outline[plateFound.OriginalGeometry.Outline.Count - 1].EndPoint);
					beamContact2 = new CI.Geometry3D.Point3D(plateFound.OriginalGeometry.Outline[plateFound.OriginalGeometry.Outline.Count - 1].StartPoint);
				}
				else 
				{
					beamContact1 = new CI.Geometry3D.Point3D(plateFound.OriginalGeometry.Outline[plateFound.OriginalGeometry.Outline.Count - 1].StartPoint);
					beamContact2 = new CI.Geometry3D.Point3D(plateFound.OriginalGeometry.Outline[plateFound.OriginalGeometry.Outline.Count - 1].EndPoint);
				}
				
				IPoint3D beamContact2Lcs = plateFound.LCS.TransformToLCS(beamContact2);
				// The gap is applied in plate X toward the member. For example, Gap 10 turns local
				// X 0 into 10, or -10 when reversed.
				beamContact2Lcs.X = reverse ? (beamContact2Lcs.X - finParam.Gap) : (beamContact2Lcs.X + finParam.Gap);
				IPoint3D beamContact2withGap = plateFound.LCS.TransformToGCS(beamContact2Lcs);
				// The three points give two consecutive measures: the contact edge to the gap, and
				// the gap itself.
				dimensionLinePoints.Add(beamContact1);
				dimensionLinePoints.Add(beamContact2withGap);
				dimensionLinePoints.Add(beamContact2);
			
				// part for 'spacing from the connecting beam'
				if (finParam.ConnectionType == SyneLin.Connections.Data.ConnectionType.Bolted)
				{
					// Exploded fastenings get no bolt-spacing chain.
					if (!IsFasteningExploded(finParam.Fastening))
					{
						IEnumerable<IPoint3D> lines1 = GetDimensionLinePointsFromBegin(false, fastenerGridFound?.LCS, finParam.Fastening);
						IList<IPoint3D> dimensionLine2 = lines1.ToList();
						dimensionLine2.Add(beamContact1);
						dimensionLine2.Add(beamContact2withGap);
		
						if (dimensionLine2.Count > 1)
						{
							polyLine.Add(dimensionLine2);
						}
					}
				}
				polyLine.Add(dimensionLinePoints);
				if (finParam.ConnectionType == SyneLin.Connections.Data.ConnectionType.Welded)
				{
					// For welded plates the contact edge is dimensioned on its own line.
					IList<IPoint3D> dimensionLine3 = new List<IPoint3D>();
					dimensionLine3.Add(beamContact1);
					dimensionLine3.Add(beamContact2);
					polyLine.Add(dimensionLine3);
				}
			
				// create dimension
				LinearDimension linearDimension = new LinearDimension(polyLine);
				linearDimension.LCS = plateFound.LCS;
				linearDimension.OppositeSide = false;
				linearDimension.CollisionPoints = collisionPoints;
				dimensions.Add(linearDimension);
			
				// height
				IMatrix44 newLCS = new Matrix44(plateFound.LCS); // matrix for dimension
				// Turning the frame 90° about Z lays the height dimension along the plate's Y.
				newLCS.Rotate(Math.PI * 0.5, newLCS.AxisZ);
			
				var points2d = plateFound.OriginalGeometry.Outline;
				// The first outline segment is taken as the plate height edge, running from top to
				// bottom.
				IPoint3D top = points2d[0].StartPoint;
				IPoint3D bot = points2d[0].EndPoint;
				var transf1 = plateFound.LCS.TransformToLCS(top);
				// OffsetTop is measured down from the top and OffsetBottom up from the bottom. For
				// example, top Y 200 and OffsetTop 40 give 160.
				transf1.Y -= finParam.OffsetTop;
				var transf11 = plateFound.LCS.TransformToGCS(transf1);
				var transf2 = plateFound.LCS.TransformToLCS(bot);
				transf2.Y += finParam.OffsetBottom;
				var transf22 = plateFound.LCS.TransformToGCS(transf2);
				IList<IPoint3D> pointsHeight = new List<IPoint3D>();
				pointsHeight.Add(transf11);
				pointsHeight.Add(top);
				pointsHeight.Add(bot);
				if (!isShear)
				{
					pointsHeight.Add(transf22);
				}
				IList<IList<IPoint3D>> listToDimension = new List<IList<IPoint3D>>();
				if (finParam.ConnectionType == SyneLin.Connections.Data.ConnectionType.Bolted)
				{
					if (!IsFasteningExploded(finParam.Fastening))
					{
						IEnumerable<IPoint3D> lines2 = GetDimensionLinePointsFromBegin(true, fastenerGridFound?.LCS, finParam.Fastening);
						IList<IPoint3D> dimensionLine4 = lines2.ToList();
						dimensionLine4.Add(bot);
						dimensionLine4.Add(top);
						if (dimensionLine4.Count > 1)
						{
							listToDimension.Add(dimensionLine4);
						}
					}
				}
				listToDimension.Add(pointsHeight);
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
