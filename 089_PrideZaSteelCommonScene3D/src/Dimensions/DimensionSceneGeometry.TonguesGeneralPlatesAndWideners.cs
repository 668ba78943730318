using CI.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Data = SyneLin.Connections.Data;

namespace PrideZa.SteelCommon.Scene3D.Dimensions
{
    public sealed partial class DimensionSceneGeometry
    {
        private void DrawDimensionLinesForTongue(ITonguePlateParam tong, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
        {
            List<IPoint3D> collisionPoints = new List<IPoint3D>();
			// The foreach casts each part to IPlate, so every part passed in must be a plate or
			// this throws InvalidCastException. The same applies to the PartType lambdas below.
			foreach (IPlate plate in plates)
			{
				// The sampled outlines of all plates are the collision points, so the dimension
				// lines are placed clear of every plate, not only the measured one.
				GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, collisionPoints, false, 15.0);
            }
            double connectionOverlap = tong.ConnectionOverlap;
            // Full-width tongues have no overlap, so every offset below ignores ConnectionOverlap
            // for them.
            if (tong.ConnectionTongueType == Data.TongueType.FullWidth || tong.ConnectionTongueType == Data.TongueType.FullWidthCoped)
            {
                connectionOverlap = 0.0;
            }
            IList<IPoint3D> list = new List<IPoint3D>();
            IList<IPoint3D> list2 = new List<IPoint3D>();
            IConnectionPart connectionPart = plates.FirstOrDefault((IConnectionPart x) => (x as IPlate).PartType == ConnectionPartType.ShearTongue);
            // Without a shear tongue nothing is drawn, including the base plate dimensions.
            if (connectionPart == null)
            {
                return;
            }
            IPlate tonguePlate = connectionPart as IPlate;
            IFastenerGrid fastenerGrid = null;
            IEnumerable<IFastenerGrid> fastenerGridsOnPlate = model.GetFastenerGridsOnPlate(tonguePlate);
            if (fastenerGridsOnPlate != null)
            {
                foreach (IFastenerGrid item in fastenerGridsOnPlate)
                {
                    if (item.OperationId == tong.OperationId)
                    {
                        fastenerGrid = item;
                        break;
                    }
                }
            }
			// The sign is -1 only when the connected member's PositionOnRefLine is exactly 1.0,
			// otherwise +1. It flips every offset taken along the member's local X, so the
			// measured points land on the correct side of the reference corner.
			double directionSign = ((!tong.ConnectedMember.PositionOnRefLine.Equals(1.0)) ? 1.0 : (-1.0));
			// The start of the last segment of the original outline is the reference corner for
			// every tongue measurement.
			IPoint3D referenceCorner = tonguePlate.OriginalGeometry.Outline[tonguePlate.OriginalGeometry.Outline.Count - 1].StartPoint;
            IPoint3D point3D2 = tong.ConnectedMember.LCS.TransformToLCS(referenceCorner);
            // For example, with directionSign 1, a corner at local X 1000, ConnectionXposition 50 and
            // overlap 20, this gives 930. That point is paired with item3 at 980, so the line
            // measures ConnectionXposition.
            point3D2.X = point3D2.X - directionSign * tong.ConnectionXposition - directionSign * connectionOverlap;
            IPoint3D item2 = tong.ConnectedMember.LCS.TransformToGCS(point3D2);
            IPoint3D point3D3 = tong.ConnectedMember.LCS.TransformToLCS(referenceCorner);
            point3D3.X = point3D3.X - directionSign * connectionOverlap;
            IPoint3D item3 = tong.ConnectedMember.LCS.TransformToGCS(point3D3);
            list2.Add(item2);
            list2.Add(item3);
            IPoint3D point3D4 = tong.ConnectedMember.LCS.TransformToLCS(referenceCorner);
            // This is a chain of tongue length, then overlap, then corner. With directionSign 1, corner
            // 1000, overlap 20 and length 150, the points are 830, 980 and 1000.
            point3D4.X = point3D4.X - directionSign * connectionOverlap - directionSign * tong.ConnectionTongueLength;
            IPoint3D item4 = tong.ConnectedMember.LCS.TransformToGCS(point3D4);
            list.Add(item4);
            list.Add(item3);
            list.Add(referenceCorner);
			List<IList<IPoint3D>> list3 = new List<IList<IPoint3D>>();
			// The anchoring chain is added only when the tongue is anchored and a grid with the
			// tongue's OperationId was found. A chain with fewer than two points is dropped
			// because it cannot measure anything.
			if (tong.ConnectionType == Data.ConnectionType.Anchored && fastenerGrid != null)
			{
                IList<IPoint3D> dimensionLinePointsForAnchoringAroundPoint = GetDimensionLinePointsForAnchoringAroundPoint(false, fastenerGrid.LCS, tong.Fastening);
                if (dimensionLinePointsForAnchoringAroundPoint.Count > 1)
                {
                    list3.Add(dimensionLinePointsForAnchoringAroundPoint);
                }
            }
            list3.Add(list);
            list3.Add(list2);
            LinearDimension item5 = new LinearDimension(list3)
            {
                LCS = new Matrix44(tong.ConnectedMember.LCS.AxisX, tong.ConnectedMember.LCS.AxisZ),
                OppositeSide = false,
                CollisionPoints = collisionPoints
            };
            dimensions.Add(item5);
            IMatrix44 matrix = new Matrix44(item5.LCS);
            // A quarter turn about Y makes this second dimension measure across the member instead
            // of along it.
            matrix.Rotate(System.Math.PI / 2.0, matrix.AxisY);
            List<IPoint3D> list4 = new List<IPoint3D>();
            list4.Add(referenceCorner);
            list4.Add(tonguePlate.OriginalGeometry.Outline[0].StartPoint);
            List<IList<IPoint3D>> list5 = new List<IList<IPoint3D>>();
            if (tong.ConnectionType == Data.ConnectionType.Anchored && fastenerGrid != null)
            {
				IList<IPoint3D> dimensionLinePointsForAnchoringAroundPoint = GetDimensionLinePointsForAnchoringAroundPoint(true, fastenerGrid.LCS, tong.Fastening);
                if (dimensionLinePointsForAnchoringAroundPoint.Count > 1)
                {
                    list5.Add(dimensionLinePointsForAnchoringAroundPoint);
                }
            }
            list5.Add(list4);
            LinearDimension item6 = new LinearDimension(list5)
            {
                DimensionPosition = 0.08,
                LCS = matrix,
                OppositeSide = false,
                CollisionPoints = collisionPoints
            };
            dimensions.Add(item6);
            // A missing top base plate only skips its dimensions; the bottom base plate is still
            // handled.
            IConnectionPart connectionPart2 = plates.FirstOrDefault((IConnectionPart x) => (x as IPlate).PartType == ConnectionPartType.TopSBase);
            if (connectionPart2 != null)
            {
                IPlate topBasePlate = connectionPart2 as IPlate;
                List<IPoint3D> list6 = new List<IPoint3D>();
                GeomOperation.ConvertPolylineToPointList(topBasePlate.Geometry.Outline, list6, false, 15.0);
                // A box built in the base plate's own LCS makes min and max its overall length and
                // width. Those two corners are then sent back to global coordinates.
                BoundingBox3D boundingBox3D = new BoundingBox3D();
                foreach (ISegment3D segment in topBasePlate.OriginalGeometry.Outline.Segments)
				{
					IPoint3D point = topBasePlate.LCS.TransformToLCS(segment.StartPoint);
					IPoint3D point2 = topBasePlate.LCS.TransformToLCS(segment.EndPoint);
					boundingBox3D.Inflate(point);
					boundingBox3D.Inflate(point2);
				}
				IList<IPoint3D> list7 = new List<IPoint3D>();
                list7.Add(topBasePlate.LCS.TransformToGCS(boundingBox3D.MinimumValue));
                list7.Add(topBasePlate.LCS.TransformToGCS(boundingBox3D.MaximumValue));
                IMatrix44 matrix2 = new Matrix44(topBasePlate.LCS);
                List<IList<IPoint3D>> list8 = new List<IList<IPoint3D>>();
                list8.Add(list7);
                LinearDimension item7 = new LinearDimension(list8)
                {
                    DimensionPosition = 0.08,
                    LCS = matrix2,
                    OppositeSide = true,
                    CollisionPoints = list6
                };
                dimensions.Add(item7);
                // Swapping X and Y makes this dimension measure the other side of the same box.
                IMatrix44 matrix3 = new Matrix44(topBasePlate.LCS.AxisY, topBasePlate.LCS.AxisX);
                List<IList<IPoint3D>> list9 = new List<IList<IPoint3D>>();
                list9.Add(list7);
                LinearDimension item8 = new LinearDimension(list9)
                {
                    DimensionPosition = 0.08,
                    LCS = matrix3,
                    OppositeSide = true,
                    CollisionPoints = list6
                };
                dimensions.Add(item8);
            }
            IConnectionPart connectionPart3 = plates.FirstOrDefault((IConnectionPart x) => (x as IPlate).PartType == ConnectionPartType.BottomSBase);
            if (connectionPart3 == null)
            {
                return;
            }
            IPlate bottomBasePlate = connectionPart3 as IPlate;
            List<IPoint3D> list10 = new List<IPoint3D>();
            GeomOperation.ConvertPolylineToPointList(bottomBasePlate.Geometry.Outline, list10, false, 15.0);
            BoundingBox3D boundingBox3D2 = new BoundingBox3D();
            foreach (ISegment3D segment2 in bottomBasePlate.OriginalGeometry.Outline.Segments)
            {
                IPoint3D point2 = bottomBasePlate.LCS.TransformToLCS(segment2.StartPoint);
                IPoint3D point3 = bottomBasePlate.LCS.TransformToLCS(segment2.EndPoint);
                boundingBox3D2.Inflate(point2);
                boundingBox3D2.Inflate(point3);
            }
			IList<IPoint3D> list11 = new List<IPoint3D>();
			list11.Add(bottomBasePlate.LCS.TransformToGCS(boundingBox3D2.MinimumValue));
            list11.Add(bottomBasePlate.LCS.TransformToGCS(boundingBox3D2.MaximumValue));
            IMatrix44 matrix4 = new Matrix44(bottomBasePlate.LCS);
            List<IList<IPoint3D>> list12 = new List<IList<IPoint3D>>();
            list12.Add(list11);
            LinearDimension item9 = new LinearDimension(list12)
            {
                DimensionPosition = 0.08,
                LCS = matrix4,
                OppositeSide = false,
                CollisionPoints = list10
            };
            dimensions.Add(item9);
            IMatrix44 matrix5 = new Matrix44(bottomBasePlate.LCS.AxisY, bottomBasePlate.LCS.AxisX);
            List<IList<IPoint3D>> list13 = new List<IList<IPoint3D>>();
            list13.Add(list11);
            LinearDimension item10 = new LinearDimension(list13)
            {
                DimensionPosition = 0.08,
                LCS = matrix5,
                OppositeSide = true,
                CollisionPoints = list10
            };
            dimensions.Add(item10);
        }
        public void AddGeneralPlateDimensions(IGeneralPlateParam genPlate, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
        {
            List<IPoint3D> collisionPoints = new List<IPoint3D>();
			foreach (IPlate plate in plates)
			{
				GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, collisionPoints, false, 15.0);
            }
            // The first part is taken as the general plate, and its LCS origin is the reference
            // point for all of its dimensions.
            IConnectionPart connectionPart = plates.FirstOrDefault();
            if (connectionPart == null)
            {
                return;
            }
            IPlate generalPlate = connectionPart as IPlate;
            IPoint3D pGlobal = generalPlate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0));
            if (genPlate.LocRelatedTo == Data.PlateRelatedTo.WeldGroup || genPlate.LocRelatedTo == Data.PlateRelatedTo.WeldGroupWithEdges)
            {
                // LocPlate must be an IPlate here, or locPlate is null and the next line throws.
                IPlate locPlate = genPlate.LocPlate as IPlate;
                IList<IPoint3D> list = new List<IPoint3D>();
                IPoint3D point3D = locPlate.LCS.TransformToLCS(pGlobal);
                // For example, an origin at local X 300 with LocXposition 120 gives a start at
                // 180.
                point3D.X = point3D.X - genPlate.LocXposition;
                IPoint3D iPoint3D = locPlate.LCS.TransformToGCS(point3D);
                // For a plain weld group with a located member, the start point is the member's
                // reference-line point at PositionOnRefLine, capped at 1.0. This replaces the
                // LocXposition offset.
                if (genPlate.LocMember != null && genPlate.LocRelatedTo == Data.PlateRelatedTo.WeldGroup)
                {
					iPoint3D = GeomOperation.GetPointOnPolyLine(genPlate.LocMember.ReferenceLine, System.Math.Min(genPlate.LocMember.PositionOnRefLine, 1.0));
                }
                list.Add(iPoint3D);
                list.Add(pGlobal);
                IMatrix44 lCS = new Matrix44((genPlate.LocPlate as IPlate).LCS);
                List<IList<IPoint3D>> list2 = new List<IList<IPoint3D>>();
                list2.Add(list);
                LinearDimension linearDimension = new LinearDimension(list2)
                {
                    LCS = lCS,
                    OppositeSide = false
                };
                dimensions.Add(linearDimension);
            }
            // Weld groups with edges also get a Y position, measured along LocPlate Y because of
            // the quarter turn about Z.
            if (genPlate.LocRelatedTo == Data.PlateRelatedTo.WeldGroupWithEdges)
            {
                IList<IPoint3D> list3 = new List<IPoint3D>();
                IPoint3D point3D2 = ((IPlate)genPlate.LocPlate).LCS.TransformToLCS(pGlobal);
                point3D2.Y = point3D2.Y - genPlate.LocYposition;
                IPoint3D iPoint3D2 = ((IPlate)genPlate.LocPlate).LCS.TransformToGCS(point3D2);
                list3.Add(iPoint3D2);
                list3.Add(pGlobal);
                IMatrix44 matrix = new Matrix44(((IPlate)genPlate.LocPlate).LCS);
                matrix.Rotate(System.Math.PI / 2.0, matrix.AxisZ);
                List<IList<IPoint3D>> list4 = new List<IList<IPoint3D>>();
                list4.Add(list3);
                LinearDimension item = new LinearDimension(list4)
                {
                    LCS = matrix,
                    OppositeSide = true
                };
                dimensions.Add(item);
            }
            IList<IPoint3D> list5 = new List<IPoint3D>();
            // The chain passes through the centre, so both semi-axes show separately. For example,
            // ShapeParam1 80 and ShapeParam2 60 give points at -80, 0 and 60, which is 140
            // overall.
            if (genPlate.Shape == Data.PlateShapeCode.Elliptical)
            {
                IPoint3D point3D3 = generalPlate.LCS.TransformToLCS(pGlobal);
                point3D3.X = point3D3.X - genPlate.ShapeParam1;
                IPoint3D item2 = generalPlate.LCS.TransformToGCS(point3D3);
                IPoint3D point3D4 = generalPlate.LCS.TransformToLCS(pGlobal);
                point3D4.X = point3D4.X + genPlate.ShapeParam2;
                IPoint3D item3 = generalPlate.LCS.TransformToGCS(point3D4);
                list5.Add(item2);
                list5.Add(pGlobal);
                list5.Add(item3);
                List<IList<IPoint3D>> list6 = new List<IList<IPoint3D>>();
                list6.Add(list5);
                LinearDimension item4 = new LinearDimension(list6)
                {
                    LCS = generalPlate.LCS,
                    OppositeSide = false,
                    CollisionPoints = collisionPoints
                };
                dimensions.Add(item4);
                IMatrix44 matrix2 = new Matrix44(generalPlate.LCS);
                matrix2.Rotate(System.Math.PI / 2.0, matrix2.AxisZ);
                IPoint3D point3D5 = generalPlate.LCS.TransformToLCS(pGlobal);
                // For a column flange widener at the bottom, the Y sides swap: ShapeParam3 is
                // measured downwards and ShapeParam4 upwards. In every other case ShapeParam3 goes
                // up and ShapeParam4 goes down.
                point3D5.Y = ((genPlate.LocType == ConnectionPartType.HColumnFlangeWidener && genPlate.LocLocation == Data.PositionCode.Bottom) ? (point3D5.Y - genPlate.ShapeParam3) : (point3D5.Y + genPlate.ShapeParam3));
                IPoint3D item5 = generalPlate.LCS.TransformToGCS(point3D5);
                IPoint3D point3D6 = generalPlate.LCS.TransformToLCS(pGlobal);
                point3D6.Y = ((genPlate.LocType == ConnectionPartType.HColumnFlangeWidener && genPlate.LocLocation == Data.PositionCode.Bottom) ? (point3D6.Y + genPlate.ShapeParam4) : (point3D6.Y - genPlate.ShapeParam4));
                IPoint3D item6 = generalPlate.LCS.TransformToGCS(point3D6);
                IList<IPoint3D> list7 = new List<IPoint3D>();
                list7.Add(item5);
                list7.Add(pGlobal);
                list7.Add(item6);
                List<IList<IPoint3D>> list8 = new List<IList<IPoint3D>>();
                list8.Add(list7);
                LinearDimension item7 = new LinearDimension(list8)
                {
                    DimensionPosition = 0.08,
                    LCS = matrix2,
                    OppositeSide = false,
                    CollisionPoints = collisionPoints
                };
                dimensions.Add(item7);
            }
            else if (genPlate.Shape == Data.PlateShapeCode.Rectangular)
            {
                // The rectangle is symmetric about the origin along X. For example, ShapeParam1
                // 100 gives a single 200 dimension. Only X is measured.
                IPoint3D point3D7 = generalPlate.LCS.TransformToLCS(pGlobal);
                point3D7.X = point3D7.X - genPlate.ShapeParam1;
                IPoint3D item8 = generalPlate.LCS.TransformToGCS(point3D7);
                IPoint3D point3D8 = generalPlate.LCS.TransformToLCS(pGlobal);
                point3D8.X = point3D8.X + genPlate.ShapeParam1;
                IPoint3D item9 = generalPlate.LCS.TransformToGCS(point3D8);
                list5.Add(item8);
                list5.Add(item9);
                List<IList<IPoint3D>> list9 = new List<IList<IPoint3D>>();
                list9.Add(list5);
                LinearDimension item10 = new LinearDimension(list9)
                {
                    LCS = generalPlate.LCS,
                    OppositeSide = false,
                    CollisionPoints = collisionPoints
                };
                dimensions.Add(item10);
            }
        }
        private void DrawDimensionLinesForWidener(IColumnWidenerParam widener, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
        {
			// Each flange widener plate gets its own set of edge dimensions.
			foreach (IPlate widenerPlate in plates.Where((IConnectionPart x) => (x as IPlate).PartType == ConnectionPartType.HColumnFlangeWidener))
			{
				if (widenerPlate == null)
				{
					break;
				}
				BoundingBox3D boundingBox3D = new BoundingBox3D();
				foreach (ISegment3D segment in widenerPlate.OriginalGeometry.Outline.Segments)
				{
					IPoint3D point = widenerPlate.LCS.TransformToLCS(segment.StartPoint);
					IPoint3D point2 = widenerPlate.LCS.TransformToLCS(segment.EndPoint);
					boundingBox3D.Inflate(point);
					boundingBox3D.Inflate(point2);
				}
				ISegment3D iSegment3D = widenerPlate.OriginalGeometry.Outline.Segments.First();
				ISegment3D iSegment3D2 = widenerPlate.OriginalGeometry.Outline.Segments.Last();
				IPoint3D iPoint3D = widenerPlate.LCS.TransformToLCS(iSegment3D.StartPoint);
				IPoint3D iPoint3D2 = widenerPlate.LCS.TransformToLCS(iSegment3D.EndPoint);
				IPoint3D iPoint3D3 = widenerPlate.LCS.TransformToLCS(iSegment3D2.StartPoint);
				// These are angles in degrees from local X to the first edge and to the line from
				// the first segment's start to the last segment's start, measured in the plate's
				// local XY plane. Local Z is ignored. The angles are signed, so a clockwise edge
				// gives a negative value.
				double firstEdgeAngle = Vector.AngleBetween(new Vector(1.0, 0.0), new Vector(iPoint3D2.X - iPoint3D.X, iPoint3D2.Y - iPoint3D.Y));
				double lastStartAngle = Vector.AngleBetween(new Vector(1.0, 0.0), new Vector(iPoint3D3.X - iPoint3D.X, iPoint3D3.Y - iPoint3D.Y));
				IList<IPoint3D> list = new List<IPoint3D>();
				// The first edge is listed end to start.
				list.Add(iSegment3D.EndPoint);
				list.Add(iSegment3D.StartPoint);
				List<IList<IPoint3D>> list2 = new List<IList<IPoint3D>>();
				List<IPoint3D> list3 = new List<IPoint3D>();
				GeomOperation.ConvertPolylineToPointList(widenerPlate.Geometry.Outline, list3, false, 15.0);
				// Plates with rounded corners on two opposite sides also get their straight edges
				// at index 3 and 1. ElementAtOrDefault yields null when the outline has fewer
				// segments, and that dimension is then skipped.
				if (widener.WidenerShapeCode == Data.PlateShapeCode.RoundedCornersOnTwoOppositeSides)
				{
					IList<IList<IPoint3D>> list4 = new List<IList<IPoint3D>>();
					ISegment3D iSegment3D3 = widenerPlate.OriginalGeometry.Outline.Segments.ElementAtOrDefault(3);
					if (iSegment3D3 != null)
					{
						IList<IPoint3D> list5 = new List<IPoint3D>();
						list5.Add(iSegment3D3.StartPoint);
						list5.Add(iSegment3D3.EndPoint);
						list4.Add(list5);
						LinearDimension item2 = new LinearDimension(list4)
						{
							LCS = new Matrix44(widenerPlate.LCS.AxisX, widenerPlate.LCS.AxisY),
							OppositeSide = false,
							CollisionPoints = list3
						};
						// Degrees are turned into radians before rotating, e.g. 90 gives PI/2. The
						// rotation aligns the dimension direction with the first edge.
						item2.LCS.Rotate(firstEdgeAngle / 180.0 * System.Math.PI, item2.LCS.AxisZ);
						dimensions.Add(item2);
					}
				}
				list2.Add(list);
				// A DimensionPosition of 0.1, against 0.08 elsewhere, sets this overall edge line
				// apart from the straight-edge line drawn beside it.
				LinearDimension item3 = new LinearDimension(list2)
				{
					LCS = new Matrix44(widenerPlate.LCS.AxisX, widenerPlate.LCS.AxisY),
					OppositeSide = false,
					CollisionPoints = list3,
					DimensionPosition = 0.1
				};
				item3.LCS.Rotate(firstEdgeAngle / 180.0 * System.Math.PI, item3.LCS.AxisZ);
				dimensions.Add(item3);
				IList<IPoint3D> list6 = new List<IPoint3D>();
				// This measures from the first segment's start to the last segment's start, along
				// the lastStartAngle direction.
				list6.Add(iSegment3D.StartPoint);
				list6.Add(iSegment3D2.StartPoint);
				List<IList<IPoint3D>> list7 = new List<IList<IPoint3D>>();
				if (widener.WidenerShapeCode == Data.PlateShapeCode.RoundedCornersOnTwoOppositeSides)
				{
					IList<IList<IPoint3D>> list8 = new List<IList<IPoint3D>>();
					ISegment3D iSegment3D4 = widenerPlate.OriginalGeometry.Outline.Segments.ElementAtOrDefault(1);
					if (iSegment3D4 != null)
					{
						IList<IPoint3D> list9 = new List<IPoint3D>();
						list9.Add(iSegment3D4.StartPoint);
						list9.Add(iSegment3D4.EndPoint);
						list8.Add(list9);
						LinearDimension item4 = new LinearDimension(list8)
						{
							LCS = new Matrix44(widenerPlate.LCS.AxisX, widenerPlate.LCS.AxisY),
							OppositeSide = true,
							CollisionPoints = list3
						};
						item4.LCS.Rotate(lastStartAngle / 180.0 * System.Math.PI, item4.LCS.AxisZ);
						dimensions.Add(item4);
					}
				}
				list7.Add(list6);
				LinearDimension item5 = new LinearDimension(list7)
				{
					LCS = new Matrix44(widenerPlate.LCS.AxisX, widenerPlate.LCS.AxisY),
					OppositeSide = true,
					CollisionPoints = list3,
					DimensionPosition = 0.1
				};
				item5.LCS.Rotate(lastStartAngle / 180.0 * System.Math.PI, item5.LCS.AxisZ);
				dimensions.Add(item5);
			}
        }
    }
}
