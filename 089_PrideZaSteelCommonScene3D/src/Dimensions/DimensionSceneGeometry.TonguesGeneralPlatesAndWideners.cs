/*
 * Builds linear dimensions for three kinds of connection items (a shear tongue with its optional
 * base plates, a general plate, and column flange wideners) and appends them to a caller-supplied
 * list. Each method reads plate outlines and local coordinate systems and shifts copies of
 * reference points along one local axis by parameter values. It then transforms the points back to
 * global coordinates and groups them into point chains that a LinearDimension draws. Plate outline
 * points are collected and handed to most dimensions as collision points. The dimensions list is
 * the only state touched, and it is only appended to.
 */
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
        /// <summary>
        /// Adds up to six dimensions for a tongue. The first two come from the shear tongue plate:
        /// a chain along the member and one across it. Then there is a size pair for a top base
        /// plate and a size pair for a bottom base plate, each only when that plate is present.
        /// Every part in plates must be an IPlate, because the loops and lambdas cast or
        /// dereference each part as one.
        /// </summary>
        private void DrawDimensionLinesForTongue(ITonguePlateParam tong, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
        {
            // One list gathers outline points from every plate and is shared by both tongue
            // dimensions, so each dimension sees all plates as obstacles.
            List<IPoint3D> collisionPoints = new List<IPoint3D>();
			foreach (IPlate plate in plates)
			{
				GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, collisionPoints, false, 15.0);
            }
            double connectionOverlap = tong.ConnectionOverlap;
            // Full-width tongues are measured with zero overlap, so the overlap point falls on the
            // reference corner and the overlap piece of the length chain has zero length.
            if (tong.ConnectionTongueType == Data.TongueType.FullWidth || tong.ConnectionTongueType == Data.TongueType.FullWidthCoped)
            {
                connectionOverlap = 0.0;
            }
            IList<IPoint3D> lengthChainPoints = new List<IPoint3D>();
            IList<IPoint3D> xPositionChainPoints = new List<IPoint3D>();
            IConnectionPart connectionPart = plates.FirstOrDefault((IConnectionPart x) => (x as IPlate).PartType == ConnectionPartType.ShearTongue);
            // With no shear tongue plate, the method adds nothing at all, not even the base plate
            // dimensions.
            if (connectionPart == null)
            {
                return;
            }
            IPlate tonguePlate = connectionPart as IPlate;
            IFastenerGrid fastenerGrid = null;
            // Picks the first fastener grid whose OperationId matches the tongue's. It stays null
            // when none match or the call returns null, and then both anchoring chains are
            // skipped.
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
			// The sign is -1 only when the member's PositionOnRefLine is exactly 1.0, and +1
			// otherwise. This flips the direction in which every offset below is taken along the
			// member's X axis.
			double directionSign = ((!tong.ConnectedMember.PositionOnRefLine.Equals(1.0)) ? 1.0 : (-1.0));
			// The corner is the start point of the last segment of the original outline. Both
			// chains along the member are measured from it, and the chain across the member starts
			// from it.
			IPoint3D referenceCorner = tonguePlate.OriginalGeometry.Outline[tonguePlate.OriginalGeometry.Outline.Count - 1].StartPoint;
            // Each derived point is transformed into the member frame separately, because its X is
            // overwritten in place. Reusing one transformed point would corrupt the others.
            IPoint3D xPositionPointLcs = tong.ConnectedMember.LCS.TransformToLCS(referenceCorner);
            // For example, with directionSign 1, a corner at local X 1000, ConnectionXposition 50 and
            // overlap 20, this gives 930. That point is paired with overlapPoint at 980, so the line
            // measures ConnectionXposition.
            xPositionPointLcs.X = xPositionPointLcs.X - directionSign * tong.ConnectionXposition - directionSign * connectionOverlap;
            IPoint3D xPositionPoint = tong.ConnectedMember.LCS.TransformToGCS(xPositionPointLcs);
            IPoint3D overlapPointLcs = tong.ConnectedMember.LCS.TransformToLCS(referenceCorner);
            overlapPointLcs.X = overlapPointLcs.X - directionSign * connectionOverlap;
            IPoint3D overlapPoint = tong.ConnectedMember.LCS.TransformToGCS(overlapPointLcs);
            xPositionChainPoints.Add(xPositionPoint);
            xPositionChainPoints.Add(overlapPoint);
            IPoint3D tongueEndPointLcs = tong.ConnectedMember.LCS.TransformToLCS(referenceCorner);
            // This is a chain of tongue length, then overlap, then corner. With directionSign 1, corner
            // 1000, overlap 20 and length 150, the points are 830, 980 and 1000.
            tongueEndPointLcs.X = tongueEndPointLcs.X - directionSign * connectionOverlap - directionSign * tong.ConnectionTongueLength;
            IPoint3D tongueEndPoint = tong.ConnectedMember.LCS.TransformToGCS(tongueEndPointLcs);
            lengthChainPoints.Add(tongueEndPoint);
            lengthChainPoints.Add(overlapPoint);
            lengthChainPoints.Add(referenceCorner);
			List<IList<IPoint3D>> alongMemberPolylines = new List<IList<IPoint3D>>();
			// For an anchored tongue with a matching grid, the anchor layout chain comes first
			// among the along-member polylines.
			if (tong.ConnectionType == Data.ConnectionType.Anchored && fastenerGrid != null)
			{
                IList<IPoint3D> dimensionLinePointsForAnchoringAroundPoint = GetDimensionLinePointsForAnchoringAroundPoint(false, fastenerGrid.LCS, tong.Fastening);
                // Fewer than two points cannot form a measured segment, so such a chain is
                // dropped.
                if (dimensionLinePointsForAnchoringAroundPoint.Count > 1)
                {
                    alongMemberPolylines.Add(dimensionLinePointsForAnchoringAroundPoint);
                }
            }
            alongMemberPolylines.Add(lengthChainPoints);
            alongMemberPolylines.Add(xPositionChainPoints);
            // This dimension is drawn in a frame built from the member's X and Z axes. It carries
            // the anchoring chain when one is present, then the length chain, then the X-position
            // chain.
            LinearDimension alongMemberDimension = new LinearDimension(alongMemberPolylines)
            {
                LCS = new Matrix44(tong.ConnectedMember.LCS.AxisX, tong.ConnectedMember.LCS.AxisZ),
                OppositeSide = false,
                CollisionPoints = collisionPoints
            };
            dimensions.Add(alongMemberDimension);
            // A copy of the along-member frame is given a quarter turn about its own Y axis. The
            // across-member dimension then measures perpendicular to the member's X direction, and
            // the first frame is left unchanged.
            IMatrix44 matrix = new Matrix44(alongMemberDimension.LCS);
            matrix.Rotate(System.Math.PI / 2.0, matrix.AxisY);
            List<IPoint3D> acrossMemberChainPoints = new List<IPoint3D>();
            acrossMemberChainPoints.Add(referenceCorner);
            // The chain runs from the reference corner to the start of the first outline segment,
            // so it measures between two vertices of the original outline.
            acrossMemberChainPoints.Add(tonguePlate.OriginalGeometry.Outline[0].StartPoint);
            List<IList<IPoint3D>> acrossMemberPolylines = new List<IList<IPoint3D>>();
            if (tong.ConnectionType == Data.ConnectionType.Anchored && fastenerGrid != null)
            {
				// The true flag asks for the anchoring points in the across-member direction,
				// where the earlier call passed false for the along-member direction.
				IList<IPoint3D> dimensionLinePointsForAnchoringAroundPoint = GetDimensionLinePointsForAnchoringAroundPoint(true, fastenerGrid.LCS, tong.Fastening);
                if (dimensionLinePointsForAnchoringAroundPoint.Count > 1)
                {
                    acrossMemberPolylines.Add(dimensionLinePointsForAnchoringAroundPoint);
                }
            }
            acrossMemberPolylines.Add(acrossMemberChainPoints);
            LinearDimension acrossMemberDimension = new LinearDimension(acrossMemberPolylines)
            {
                DimensionPosition = 0.08,
                LCS = matrix,
                OppositeSide = false,
                CollisionPoints = collisionPoints
            };
            dimensions.Add(acrossMemberDimension);
            // The top base plate is optional. Its absence does not stop the bottom base plate from
            // being dimensioned.
            IConnectionPart topBasePlatePart = plates.FirstOrDefault((IConnectionPart x) => (x as IPlate).PartType == ConnectionPartType.TopSBase);
            if (topBasePlatePart != null)
            {
                IPlate topBasePlate = topBasePlatePart as IPlate;
                // Collision points here come only from the top base plate, not from the tongue
                // plates gathered earlier.
                List<IPoint3D> topCollisionPoints = new List<IPoint3D>();
                GeomOperation.ConvertPolylineToPointList(topBasePlate.Geometry.Outline, topCollisionPoints, false, 15.0);
                BoundingBox3D topBoundingBox = new BoundingBox3D();
                // The bounding box is built in the plate's own frame. For example, corners at
                // (0,0), (300,0), (300,200) and (0,200) give a minimum of (0,0) and a maximum of
                // (300,200). Those two points span 300 along local X and 200 along local Y, and
                // both size dimensions reuse them after they are mapped back to global.
                foreach (ISegment3D segment in topBasePlate.OriginalGeometry.Outline.Segments)
				{
					IPoint3D point = topBasePlate.LCS.TransformToLCS(segment.StartPoint);
					IPoint3D point2 = topBasePlate.LCS.TransformToLCS(segment.EndPoint);
					topBoundingBox.Inflate(point);
					topBoundingBox.Inflate(point2);
				}
				IList<IPoint3D> topBoxCorners = new List<IPoint3D>();
                topBoxCorners.Add(topBasePlate.LCS.TransformToGCS(topBoundingBox.MinimumValue));
                topBoxCorners.Add(topBasePlate.LCS.TransformToGCS(topBoundingBox.MaximumValue));
                IMatrix44 topSizeXLcs = new Matrix44(topBasePlate.LCS);
                List<IList<IPoint3D>> topSizeXPolylines = new List<IList<IPoint3D>>();
                topSizeXPolylines.Add(topBoxCorners);
                LinearDimension topSizeXDimension = new LinearDimension(topSizeXPolylines)
                {
                    DimensionPosition = 0.08,
                    LCS = topSizeXLcs,
                    OppositeSide = true,
                    CollisionPoints = topCollisionPoints
                };
                dimensions.Add(topSizeXDimension);
                // The Y-size frame is the plate frame with X and Y swapped, so the same two
                // corners are measured along the plate's Y axis.
                IMatrix44 topSizeYLcs = new Matrix44(topBasePlate.LCS.AxisY, topBasePlate.LCS.AxisX);
                List<IList<IPoint3D>> topSizeYPolylines = new List<IList<IPoint3D>>();
                topSizeYPolylines.Add(topBoxCorners);
                LinearDimension topSizeYDimension = new LinearDimension(topSizeYPolylines)
                {
                    DimensionPosition = 0.08,
                    LCS = topSizeYLcs,
                    OppositeSide = true,
                    CollisionPoints = topCollisionPoints
                };
                dimensions.Add(topSizeYDimension);
            }
            IConnectionPart bottomBasePlatePart = plates.FirstOrDefault((IConnectionPart x) => (x as IPlate).PartType == ConnectionPartType.BottomSBase);
            // Everything past this point concerns the bottom base plate; when there is none, the
            // tongue and top plate dimensions already added stay in the list.
            if (bottomBasePlatePart == null)
            {
                return;
            }
            IPlate bottomBasePlate = bottomBasePlatePart as IPlate;
            List<IPoint3D> bottomCollisionPoints = new List<IPoint3D>();
            GeomOperation.ConvertPolylineToPointList(bottomBasePlate.Geometry.Outline, bottomCollisionPoints, false, 15.0);
            BoundingBox3D bottomBoundingBox = new BoundingBox3D();
            foreach (ISegment3D segment in bottomBasePlate.OriginalGeometry.Outline.Segments)
            {
                IPoint3D point = bottomBasePlate.LCS.TransformToLCS(segment.StartPoint);
                IPoint3D point2 = bottomBasePlate.LCS.TransformToLCS(segment.EndPoint);
                bottomBoundingBox.Inflate(point);
                bottomBoundingBox.Inflate(point2);
            }
			IList<IPoint3D> bottomBoxCorners = new List<IPoint3D>();
			bottomBoxCorners.Add(bottomBasePlate.LCS.TransformToGCS(bottomBoundingBox.MinimumValue));
            bottomBoxCorners.Add(bottomBasePlate.LCS.TransformToGCS(bottomBoundingBox.MaximumValue));
            IMatrix44 bottomSizeXLcs = new Matrix44(bottomBasePlate.LCS);
            List<IList<IPoint3D>> bottomSizeXPolylines = new List<IList<IPoint3D>>();
            bottomSizeXPolylines.Add(bottomBoxCorners);
            // Unlike the top plate, the bottom plate's X size goes on the near side (OppositeSide
            // false), while its Y size stays on the opposite side.
            LinearDimension bottomSizeXDimension = new LinearDimension(bottomSizeXPolylines)
            {
                DimensionPosition = 0.08,
                LCS = bottomSizeXLcs,
                OppositeSide = false,
                CollisionPoints = bottomCollisionPoints
            };
            dimensions.Add(bottomSizeXDimension);
            IMatrix44 bottomSizeYLcs = new Matrix44(bottomBasePlate.LCS.AxisY, bottomBasePlate.LCS.AxisX);
            List<IList<IPoint3D>> bottomSizeYPolylines = new List<IList<IPoint3D>>();
            bottomSizeYPolylines.Add(bottomBoxCorners);
            LinearDimension bottomSizeYDimension = new LinearDimension(bottomSizeYPolylines)
            {
                DimensionPosition = 0.08,
                LCS = bottomSizeYLcs,
                OppositeSide = true,
                CollisionPoints = bottomCollisionPoints
            };
            dimensions.Add(bottomSizeYDimension);
        }
        /// <summary>
        /// Adds location dimensions (when the plate is placed relative to a weld group) and size
        /// dimensions (for elliptical or rectangular shapes) for a general plate. Plates of any
        /// other shape get location dimensions only.
        /// </summary>
        public void AddGeneralPlateDimensions(IGeneralPlateParam genPlate, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
        {
            List<IPoint3D> collisionPoints = new List<IPoint3D>();
			foreach (IPlate plate in plates)
			{
				GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, collisionPoints, false, 15.0);
            }
            // Only the first part is treated as the general plate. An empty sequence returns
            // before anything is added.
            IConnectionPart connectionPart = plates.FirstOrDefault();
            if (connectionPart == null)
            {
                return;
            }
            IPlate generalPlate = connectionPart as IPlate;
            // The general plate's local origin in global coordinates is the shared anchor. Every
            // chain in this method passes through or ends at it.
            IPoint3D pGlobal = generalPlate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0));
            if (genPlate.LocRelatedTo == Data.PlateRelatedTo.WeldGroup || genPlate.LocRelatedTo == Data.PlateRelatedTo.WeldGroupWithEdges)
            {
                // LocPlate must be an IPlate here, or locPlate is null and the next line throws.
                IPlate locPlate = genPlate.LocPlate as IPlate;
                IList<IPoint3D> locXChainPoints = new List<IPoint3D>();
                IPoint3D locXPointLcs = locPlate.LCS.TransformToLCS(pGlobal);
                // For example, an origin at local X 500 with LocXposition 120 gives a start point
                // at 380. The dimension then spans the 120 offset.
                locXPointLcs.X = locXPointLcs.X - genPlate.LocXposition;
                IPoint3D locXPoint = locPlate.LCS.TransformToGCS(locXPointLcs);
                // For the plain weld group case with a located member, the start point is instead
                // taken on the member's reference line, at a position capped at 1.0.
                if (genPlate.LocMember != null && genPlate.LocRelatedTo == Data.PlateRelatedTo.WeldGroup)
                {
					locXPoint = GeomOperation.GetPointOnPolyLine(genPlate.LocMember.ReferenceLine, System.Math.Min(genPlate.LocMember.PositionOnRefLine, 1.0));
                }
                locXChainPoints.Add(locXPoint);
                locXChainPoints.Add(pGlobal);
                IMatrix44 lCS = new Matrix44((genPlate.LocPlate as IPlate).LCS);
                List<IList<IPoint3D>> locXPolylines = new List<IList<IPoint3D>>();
                locXPolylines.Add(locXChainPoints);
                // The location dimensions get no collision points, unlike the size dimensions
                // below.
                LinearDimension linearDimension = new LinearDimension(locXPolylines)
                {
                    LCS = lCS,
                    OppositeSide = false
                };
                dimensions.Add(linearDimension);
            }
            // Only WeldGroupWithEdges adds a Y offset dimension, in the same manner as the X one
            // but in the LocPlate frame turned a quarter turn about Z.
            if (genPlate.LocRelatedTo == Data.PlateRelatedTo.WeldGroupWithEdges)
            {
                IList<IPoint3D> locYChainPoints = new List<IPoint3D>();
                IPoint3D locYPointLcs = ((IPlate)genPlate.LocPlate).LCS.TransformToLCS(pGlobal);
                locYPointLcs.Y = locYPointLcs.Y - genPlate.LocYposition;
                IPoint3D locYPoint = ((IPlate)genPlate.LocPlate).LCS.TransformToGCS(locYPointLcs);
                locYChainPoints.Add(locYPoint);
                locYChainPoints.Add(pGlobal);
                IMatrix44 matrix = new Matrix44(((IPlate)genPlate.LocPlate).LCS);
                matrix.Rotate(System.Math.PI / 2.0, matrix.AxisZ);
                List<IList<IPoint3D>> locYPolylines = new List<IList<IPoint3D>>();
                locYPolylines.Add(locYChainPoints);
                LinearDimension locYDimension = new LinearDimension(locYPolylines)
                {
                    LCS = matrix,
                    OppositeSide = true
                };
                dimensions.Add(locYDimension);
            }
            IList<IPoint3D> sizeXChainPoints = new List<IPoint3D>();
            if (genPlate.Shape == Data.PlateShapeCode.Elliptical)
            {
                // The elliptical X chain is asymmetric: -ShapeParam1, the origin, then
                // +ShapeParam2. For example, 40 and 60 give points at -40, 0 and 60, which is two
                // segments of 40 and 60.
                IPoint3D shapeParam1PointLcs = generalPlate.LCS.TransformToLCS(pGlobal);
                shapeParam1PointLcs.X = shapeParam1PointLcs.X - genPlate.ShapeParam1;
                IPoint3D shapeParam1Point = generalPlate.LCS.TransformToGCS(shapeParam1PointLcs);
                IPoint3D shapeParam2PointLcs = generalPlate.LCS.TransformToLCS(pGlobal);
                shapeParam2PointLcs.X = shapeParam2PointLcs.X + genPlate.ShapeParam2;
                IPoint3D shapeParam2Point = generalPlate.LCS.TransformToGCS(shapeParam2PointLcs);
                sizeXChainPoints.Add(shapeParam1Point);
                sizeXChainPoints.Add(pGlobal);
                sizeXChainPoints.Add(shapeParam2Point);
                List<IList<IPoint3D>> sizeXPolylines = new List<IList<IPoint3D>>();
                sizeXPolylines.Add(sizeXChainPoints);
                LinearDimension sizeXDimension = new LinearDimension(sizeXPolylines)
                {
                    LCS = generalPlate.LCS,
                    OppositeSide = false,
                    CollisionPoints = collisionPoints
                };
                dimensions.Add(sizeXDimension);
                IMatrix44 sizeYLcs = new Matrix44(generalPlate.LCS);
                sizeYLcs.Rotate(System.Math.PI / 2.0, sizeYLcs.AxisZ);
                IPoint3D shapeParam3PointLcs = generalPlate.LCS.TransformToLCS(pGlobal);
                // Normally the Y chain goes to +ShapeParam3 and -ShapeParam4. For a flange widener
                // at the bottom, both signs flip. With 30 and 50, this gives 30, 0, -50 normally,
                // and -30, 0, 50 at the bottom.
                shapeParam3PointLcs.Y = ((genPlate.LocType == ConnectionPartType.HColumnFlangeWidener && genPlate.LocLocation == Data.PositionCode.Bottom) ? (shapeParam3PointLcs.Y - genPlate.ShapeParam3) : (shapeParam3PointLcs.Y + genPlate.ShapeParam3));
                IPoint3D shapeParam3Point = generalPlate.LCS.TransformToGCS(shapeParam3PointLcs);
                IPoint3D shapeParam4PointLcs = generalPlate.LCS.TransformToLCS(pGlobal);
                shapeParam4PointLcs.Y = ((genPlate.LocType == ConnectionPartType.HColumnFlangeWidener && genPlate.LocLocation == Data.PositionCode.Bottom) ? (shapeParam4PointLcs.Y + genPlate.ShapeParam4) : (shapeParam4PointLcs.Y - genPlate.ShapeParam4));
                IPoint3D shapeParam4Point = generalPlate.LCS.TransformToGCS(shapeParam4PointLcs);
                IList<IPoint3D> sizeYChainPoints = new List<IPoint3D>();
                sizeYChainPoints.Add(shapeParam3Point);
                sizeYChainPoints.Add(pGlobal);
                sizeYChainPoints.Add(shapeParam4Point);
                List<IList<IPoint3D>> sizeYPolylines = new List<IList<IPoint3D>>();
                sizeYPolylines.Add(sizeYChainPoints);
                LinearDimension sizeYDimension = new LinearDimension(sizeYPolylines)
                {
                    DimensionPosition = 0.08,
                    LCS = sizeYLcs,
                    OppositeSide = false,
                    CollisionPoints = collisionPoints
                };
                dimensions.Add(sizeYDimension);
            }
            else if (genPlate.Shape == Data.PlateShapeCode.Rectangular)
            {
                // A rectangular plate is measured symmetrically about its origin by ShapeParam1 on
                // each side. A value of 100 gives a single span from -100 to +100, or 200 in
                // total, and no Y dimension is added.
                IPoint3D minusXPointLcs = generalPlate.LCS.TransformToLCS(pGlobal);
                minusXPointLcs.X = minusXPointLcs.X - genPlate.ShapeParam1;
                IPoint3D minusXPoint = generalPlate.LCS.TransformToGCS(minusXPointLcs);
                IPoint3D plusXPointLcs = generalPlate.LCS.TransformToLCS(pGlobal);
                plusXPointLcs.X = plusXPointLcs.X + genPlate.ShapeParam1;
                IPoint3D plusXPoint = generalPlate.LCS.TransformToGCS(plusXPointLcs);
                sizeXChainPoints.Add(minusXPoint);
                sizeXChainPoints.Add(plusXPoint);
                List<IList<IPoint3D>> sizeXPolylines = new List<IList<IPoint3D>>();
                sizeXPolylines.Add(sizeXChainPoints);
                LinearDimension sizeXDimension = new LinearDimension(sizeXPolylines)
                {
                    LCS = generalPlate.LCS,
                    OppositeSide = false,
                    CollisionPoints = collisionPoints
                };
                dimensions.Add(sizeXDimension);
            }
        }
        /// <summary>
        /// For each flange widener plate, this adds a dimension on its first outline edge and a
        /// span from the first vertex to the last segment's start. For shapes with rounded corners
        /// on two opposite sides, it also adds dimensions on the straight edges at segment indexes
        /// 3 and 1.
        /// </summary>
        private void DrawDimensionLinesForWidener(IColumnWidenerParam widener, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
        {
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
				// First and Last require at least one outline segment; with exactly one, both
				// refer to the same segment.
				ISegment3D firstSegment = widenerPlate.OriginalGeometry.Outline.Segments.First();
				ISegment3D lastSegment = widenerPlate.OriginalGeometry.Outline.Segments.Last();
				IPoint3D firstStartLcs = widenerPlate.LCS.TransformToLCS(firstSegment.StartPoint);
				IPoint3D firstEndLcs = widenerPlate.LCS.TransformToLCS(firstSegment.EndPoint);
				IPoint3D lastStartLcs = widenerPlate.LCS.TransformToLCS(lastSegment.StartPoint);
				// Vector.AngleBetween returns signed degrees in the plate's local XY plane. For
				// example, a first edge from (0,0) to (0,200) gives 90, which is later turned into
				// π/2 radians for the rotation.
				double firstEdgeAngle = Vector.AngleBetween(new Vector(1.0, 0.0), new Vector(firstEndLcs.X - firstStartLcs.X, firstEndLcs.Y - firstStartLcs.Y));
				// This angle is measured from the first vertex to the start of the last segment,
				// not along any single edge. A last start at (300,0) relative to a first start at
				// (0,0) gives 0.
				double lastStartAngle = Vector.AngleBetween(new Vector(1.0, 0.0), new Vector(lastStartLcs.X - firstStartLcs.X, lastStartLcs.Y - firstStartLcs.Y));
				IList<IPoint3D> firstEdgePoints = new List<IPoint3D>();
				// The first edge is listed end point first, reversing the outline's own direction.
				firstEdgePoints.Add(firstSegment.EndPoint);
				firstEdgePoints.Add(firstSegment.StartPoint);
				List<IList<IPoint3D>> firstEdgePolylines = new List<IList<IPoint3D>>();
				// Collision points are rebuilt for each widener plate, so each plate's dimensions
				// avoid only that plate's outline.
				List<IPoint3D> collisionPoints = new List<IPoint3D>();
				GeomOperation.ConvertPolylineToPointList(widenerPlate.Geometry.Outline, collisionPoints, false, 15.0);
				if (widener.WidenerShapeCode == Data.PlateShapeCode.RoundedCornersOnTwoOppositeSides)
				{
					IList<IList<IPoint3D>> straightEdgeAt3Polylines = new List<IList<IPoint3D>>();
					// ElementAtOrDefault yields null when the outline has fewer than four
					// segments, and then this dimension is skipped.
					ISegment3D straightEdgeAt3 = widenerPlate.OriginalGeometry.Outline.Segments.ElementAtOrDefault(3);
					if (straightEdgeAt3 != null)
					{
						IList<IPoint3D> straightEdgeAt3Points = new List<IPoint3D>();
						straightEdgeAt3Points.Add(straightEdgeAt3.StartPoint);
						straightEdgeAt3Points.Add(straightEdgeAt3.EndPoint);
						straightEdgeAt3Polylines.Add(straightEdgeAt3Points);
						LinearDimension straightEdgeAt3Dimension = new LinearDimension(straightEdgeAt3Polylines)
						{
							LCS = new Matrix44(widenerPlate.LCS.AxisX, widenerPlate.LCS.AxisY),
							OppositeSide = false,
							CollisionPoints = collisionPoints
						};
						// The frame is turned by the first edge's angle about its Z axis, so this
						// dimension lines up with the first edge.
						straightEdgeAt3Dimension.LCS.Rotate(firstEdgeAngle / 180.0 * System.Math.PI, straightEdgeAt3Dimension.LCS.AxisZ);
						dimensions.Add(straightEdgeAt3Dimension);
					}
				}
				firstEdgePolylines.Add(firstEdgePoints);
				// The first-edge dimension sits at position 0.1. The straight-edge dimensions
				// leave DimensionPosition at its default.
				LinearDimension firstEdgeDimension = new LinearDimension(firstEdgePolylines)
				{
					LCS = new Matrix44(widenerPlate.LCS.AxisX, widenerPlate.LCS.AxisY),
					OppositeSide = false,
					CollisionPoints = collisionPoints,
					DimensionPosition = 0.1
				};
				firstEdgeDimension.LCS.Rotate(firstEdgeAngle / 180.0 * System.Math.PI, firstEdgeDimension.LCS.AxisZ);
				dimensions.Add(firstEdgeDimension);
				IList<IPoint3D> spanPoints = new List<IPoint3D>();
				// This measures from the first segment's start to the last segment's start, along
				// the lastStartAngle direction.
				spanPoints.Add(firstSegment.StartPoint);
				spanPoints.Add(lastSegment.StartPoint);
				List<IList<IPoint3D>> spanPolylines = new List<IList<IPoint3D>>();
				if (widener.WidenerShapeCode == Data.PlateShapeCode.RoundedCornersOnTwoOppositeSides)
				{
					IList<IList<IPoint3D>> straightEdgeAt1Polylines = new List<IList<IPoint3D>>();
					// Segment index 1 is dimensioned on the opposite side and aligned with the
					// span direction rather than the first edge.
					ISegment3D straightEdgeAt1 = widenerPlate.OriginalGeometry.Outline.Segments.ElementAtOrDefault(1);
					if (straightEdgeAt1 != null)
					{
						IList<IPoint3D> straightEdgeAt1Points = new List<IPoint3D>();
						straightEdgeAt1Points.Add(straightEdgeAt1.StartPoint);
						straightEdgeAt1Points.Add(straightEdgeAt1.EndPoint);
						straightEdgeAt1Polylines.Add(straightEdgeAt1Points);
						LinearDimension straightEdgeAt1Dimension = new LinearDimension(straightEdgeAt1Polylines)
						{
							LCS = new Matrix44(widenerPlate.LCS.AxisX, widenerPlate.LCS.AxisY),
							OppositeSide = true,
							CollisionPoints = collisionPoints
						};
						straightEdgeAt1Dimension.LCS.Rotate(lastStartAngle / 180.0 * System.Math.PI, straightEdgeAt1Dimension.LCS.AxisZ);
						dimensions.Add(straightEdgeAt1Dimension);
					}
				}
				spanPolylines.Add(spanPoints);
				LinearDimension spanDimension = new LinearDimension(spanPolylines)
				{
					LCS = new Matrix44(widenerPlate.LCS.AxisX, widenerPlate.LCS.AxisY),
					OppositeSide = true,
					CollisionPoints = collisionPoints,
					DimensionPosition = 0.1
				};
				// Rotating by the span angle makes the dimension measure the true distance between
				// the two span points in the plate's XY plane.
				spanDimension.LCS.Rotate(lastStartAngle / 180.0 * System.Math.PI, spanDimension.LCS.AxisZ);
				dimensions.Add(spanDimension);
			}
        }
    }
}
