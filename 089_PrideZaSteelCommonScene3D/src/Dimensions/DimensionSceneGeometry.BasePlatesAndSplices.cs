/*
 * Builds linear dimension chains for two kinds of connection, base plates and splice flanges, and
 * appends them to the caller's `dimensions` list. For a base plate it finds the base plate part
 * and builds a concrete block under it, placed lower by the mortar joint when there is one. It
 * then adds chains in the plate's axes and in rotated axes, choosing which ones by plate size
 * method, block offsets, anchoring target and anchor type. For a splice it finds the splice flange
 * and builds one horizontal and one vertical `LinearDimension` from outline points, B1/B2 widths,
 * offsets and the matching fastener grid. Each chain is a list of point lists, and a chain is
 * added only when it has at least two points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CI.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace PrideZa.SteelCommon.Scene3D.Dimensions;

public sealed partial class DimensionSceneGeometry
{
    /// <summary>
    /// Only the first part whose type is BasePlate is dimensioned; if `plates` holds none, nothing
    /// is added to `dimensions`.
    /// </summary>
    private void DrawDimensionLinesBasePlate(IBasePlateParam bp, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
    {
        IConnectionPart? basePlate = plates.FirstOrDefault(x => (x is IPlate plate) && plate.PartType == ConnectionPartType.BasePlate);

        if (basePlate is not IPlate bpPlate)
            return;

        // The joint counts only for NonShrinkMortar or Grout contact; with any other contact type
        // the block sits directly under the plate.
        double mortarJointThickness = bp.BasePlateContact == BasePlateContactType.NonShrinkMortar || bp.BasePlateContact == BasePlateContactType.Grout ? bp.MortarJointThickness : 0;
        // The block origin lies half the plate thickness plus the joint below the plate LCS
        // origin. For example, thickness 0.02 and joint 0.03 give local z = -0.01 - 0.03 = -0.04,
        // which is then transformed to global coordinates.
        Vector3D position = new Matrix44(bpPlate.LCS as Matrix44).TransformToGCS(new Vector3D(0, 0, 0 - 0.5 * bpPlate.Thickness - mortarJointThickness));
        Offset offset = DataHelper.ParseToOffset(bp.FoundationBlockOffset);
        IPlate crtBlock = CreateConcreteBlockGeometry(bpPlate, bp.FoundationBlockHeight, offset, position);

        BoundingBox3D crtBlockBBox = GetConcreteBlockBoundingBox(crtBlock);
        // The points of all the plates serve as collision points for the plate-direction chains.
        // The block outline points in `projectedOutline` serve that role for the offset and anchor
        // chains further down.
        List<IPoint3D> collisionPoints = GetConcreteBlockPoints(plates);
        List<IPoint3D> projectedOutline = [];
        GeomOperation.ConvertPolylineToPointList(crtBlock.Geometry.Outline, projectedOutline, false);

        if (bp.AnchoredTo == ItemType.Foundation)
        {
            // add dimension on concrete block
            List<LinearDimension> concreteDims = CreateConcreteBlockDimensions(crtBlock);
            dimensions.AddRange(concreteDims);
        }

        // Bolt-circle and reinforcement sizing measure the anchors inside the profile boundary.
        // Every other sizing method dimensions the plate outline and its first opening instead.
        if (bp.PlateSizeMethod == PlateSizeMethodTypes.ReflectingBoltCircle || bp.PlateSizeMethod == PlateSizeMethodTypes.ReflectingReinforcement)
        {
            Rect profileBoundary = GetProfileBoundary(bpPlate, bp.OffsetLeft, bp.OffsetRight, bp.OffsetTop, bp.OffsetBottom);

            IList<IPoint3D> horLine = CreateHorizontalPlatePoints(bpPlate, crtBlock, crtBlockBBox, offset, bp);
            List<IList<IPoint3D>> allHorPointLines = [];
            List<IPoint3D> boltCirclePoints = GetDimensionLinePointsForAnchoring(false, bpPlate, bp.PlateSizeMethod, bp.Fastening, bp.Column, profileBoundary);

            // A single point cannot form a dimension, so the anchoring chain is added only with
            // two or more points; it goes in ahead of the plate chain.
            if (boltCirclePoints.Count > 1)
                allHorPointLines.Add(boltCirclePoints);

            allHorPointLines.Add(horLine);
            AddDimensionLineToCache(dimensions, allHorPointLines, bpPlate.LCS, true, collisionPoints, 0.08);

            // The vertical chain is measured in a new matrix built from the plate LCS and turned
            // 90° about its Z axis. Rotating it leaves `bpPlate.LCS` as it was, so the horizontal
            // call above is unaffected.
            IMatrix44 lcs = new Matrix44(bpPlate.LCS);
            lcs.Rotate(Math.PI / 2, lcs.AxisZ);

            IList<IPoint3D> verLine = CreateVerticalPlatePoints(bpPlate, crtBlock, crtBlockBBox, offset, bp);
            List<IList<IPoint3D>> allVerPointLines = [];
            List<IPoint3D> boltCirclePointsVer = GetDimensionLinePointsForAnchoring(true, bpPlate, bp.PlateSizeMethod, bp.Fastening, bp.Column, profileBoundary);

            if (boltCirclePointsVer.Count > 1)
                allVerPointLines.Add(boltCirclePointsVer);

            allVerPointLines.Add(verLine);
            AddDimensionLineToCache(dimensions, allVerPointLines, lcs, false, collisionPoints, 0.08);
        }
        else
        {
            // add dimension on plate
            List<IPoint3D> plateOutlinePointList = [];
            GeomOperation.ConvertPolylineToPointList(bpPlate.Geometry.Outline, plateOutlinePointList, false);

            // The box is built in plate-local coordinates so its minimum and maximum corners align
            // with the plate axes. Each arc also adds its intermediate point, so a bulging edge
            // widens the box beyond its end points.
            BoundingBox3D outerGeometryBBox = new();
            foreach (ISegment3D segment in bpPlate.OriginalGeometry.Outline.Segments)
            {
                outerGeometryBBox.Inflate(bpPlate.LCS.TransformToLCS(segment.StartPoint));
                outerGeometryBBox.Inflate(bpPlate.LCS.TransformToLCS(segment.EndPoint));

                if (segment is ArcSegment3D arcSegment)
                {
                    outerGeometryBBox.Inflate(bpPlate.LCS.TransformToLCS(arcSegment.IntermedPoint));
                }
            }

            List<IPoint3D>? openingOuterPoints = null;
            if (bpPlate.OriginalGeometry.Openings.Any())
            {
                BoundingBox3D openingOuterGeometryBBox = new();
                // Only the first opening is dimensioned. Its arcs also contribute their
                // intermediate points.
                foreach (ISegment3D segment in bpPlate.OriginalGeometry.Openings.First().Segments)
                {
                    openingOuterGeometryBBox.Inflate(bpPlate.LCS.TransformToLCS(segment.StartPoint));
                    openingOuterGeometryBBox.Inflate(bpPlate.LCS.TransformToLCS(segment.EndPoint));

                    if (segment is ArcSegment3D arcSegment)
                    {
                        openingOuterGeometryBBox.Inflate(bpPlate.LCS.TransformToLCS(arcSegment.IntermedPoint));
                    }
                }

                // The opening is reduced to the two opposite corners of its local bounding box,
                // converted back to global coordinates.
                openingOuterPoints =
                [
                    bpPlate.LCS.TransformToGCS(openingOuterGeometryBBox.MinimumValue),
                    bpPlate.LCS.TransformToGCS(openingOuterGeometryBBox.MaximumValue),
                ];
            }

            // The outer chain runs from block corner to plate corner to plate corner to block
            // corner. A block corner is included only when that side's offset exceeds 0.001 and
            // the plate is anchored to a foundation. For example, Left = 0.05 and Right = 0 give
            // three points.
            List<IPoint3D> outerDim = [];
            if (offset.Left > 0.001 && bp.AnchoredTo == ItemType.Foundation)
                outerDim.Add(crtBlock.LCS.TransformToGCS(crtBlockBBox.MinimumValue));

            outerDim.Add(bpPlate.LCS.TransformToGCS(outerGeometryBBox.MinimumValue));
            outerDim.Add(bpPlate.LCS.TransformToGCS(outerGeometryBBox.MaximumValue));

            if (offset.Right > 0.001 && bp.AnchoredTo == ItemType.Foundation)
                outerDim.Add(crtBlock.LCS.TransformToGCS(crtBlockBBox.MaximumValue));

            List<IList<IPoint3D>> allPointLines = [];
            List<IPoint3D> centerDim = GetDimensionLinePointsForAnchoring(false, bpPlate, bp.PlateSizeMethod, bp.Fastening, bp.Column);

            if (centerDim.Count > 1)
                allPointLines.Add(centerDim);

            if (openingOuterPoints != null)
                allPointLines.Add(openingOuterPoints);

            allPointLines.Add(outerDim);

            // The same set of chains is added twice, first in the plate LCS and then in a matrix
            // built from the plate's Y and X axes, so both plan directions get dimensions.
            AddDimensionLineToCache(dimensions, allPointLines, bpPlate.LCS, true, plateOutlinePointList, 0.08);

            IMatrix44 rotatedLCS = new Matrix44(bpPlate.LCS.AxisY, bpPlate.LCS.AxisX);
            AddDimensionLineToCache(dimensions, allPointLines, rotatedLCS, true, plateOutlinePointList, 0.08);
        }

        // The offset chains are added when any of the four block offsets is larger than 0.001.
        if ((offset.Left > 0.001 || offset.Right > 0.001) || (offset.Top > 0.001 || offset.Bottom > 0.001))
        {
            // create offset from block outer points
            if (bp.AnchoredTo == ItemType.Foundation)
            {
                // This vertical chain runs from the block's minimum corner down by
                // FoundationBlockHeight along the block's local Z axis.
                IList<IPoint3D> outerDim =
                [
                    crtBlock.LCS.TransformToGCS(crtBlockBBox.MinimumValue),
                    crtBlock.LCS.TransformToGCS(new Point3D(crtBlockBBox.MinimumValue.X, crtBlockBBox.MinimumValue.Y, crtBlockBBox.MinimumValue.Z - bp.FoundationBlockHeight)),
                ];

                AnchorType anchorType = bp.Fastening.AnchorTypeData;
                // For welded direct anchors and bonded anchors, both points are shifted by the
                // plate thickness along the block's Z axis.
                if (anchorType is AnchorType.DirectAnchorWelded or AnchorType.BondedAnchor)
                {
                    outerDim.ToList().ForEach(p => GeomOperation.Move(p, bpPlate.Thickness * crtBlock.LCS.AxisZ));
                }

                // Using block Z as the first axis turns the dimension plane upright, so this chain
                // reads as a height.
                IMatrix44 rotatedLCS = new Matrix44(crtBlock.LCS.AxisZ, crtBlock.LCS.AxisX);
                AddDimensionLineToCache(dimensions, [outerDim], rotatedLCS, true, projectedOutline, 0.08);
            }

            Rect profileBoundary = GetProfileBoundary(bpPlate, bp.OffsetLeft, bp.OffsetRight, bp.OffsetTop, bp.OffsetBottom);
            // The horizontal and vertical anchoring points are each merged with block corner
            // points by `CombinePoints`, which also receives the anchoring target.
            List<IPoint3D> boltCirclePointsH = GetDimensionLinePointsForAnchoring(false, bpPlate, bp.PlateSizeMethod, bp.Fastening, bp.Column, profileBoundary, false);

            if (boltCirclePointsH.Any())
            {
                IList<IPoint3D> allPointLines = CombinePoints(crtBlock, crtBlockBBox, boltCirclePointsH, bp.AnchoredTo);
                AddDimensionLineToCache(dimensions, [allPointLines], bpPlate.LCS, false, projectedOutline, 0.08);
            }

            List<IPoint3D> boltCirclePointsV = GetDimensionLinePointsForAnchoring(true, bpPlate, bp.PlateSizeMethod, bp.Fastening, bp.Column, profileBoundary, false);
            if (boltCirclePointsV.Any())
            {
                // The vertical anchoring chain uses the negated plate Y axis with the X axis,
                // unlike the non-negated Y used at the plate outline chains.
                IMatrix44 rotatedLCS = new Matrix44(-bpPlate.LCS.AxisY, bpPlate.LCS.AxisX);
                IList<IPoint3D> allPointLines = CombinePoints(crtBlock, crtBlockBBox, boltCirclePointsV, bp.AnchoredTo);
                AddDimensionLineToCache(dimensions, [allPointLines], rotatedLCS, false, projectedOutline, 0.08);
            }
        }

        // The profile boundary and both anchoring point sets are computed again here, so this
        // chain does not depend on the offset branch above having run.
        Rect profileBoundaryB = GetProfileBoundary(bpPlate, bp.OffsetLeft, bp.OffsetRight, bp.OffsetTop, bp.OffsetBottom);

        // When either direction has anchoring points, one more chain measures anchor depth down
        // from the block's minimum corner. The depth is ReinforcementDepth for bonded anchors and
        // AnchorLength otherwise; for example, AnchorLength 0.3 places the second point 0.3 below
        // the corner.
        if (GetDimensionLinePointsForAnchoring(false, bpPlate, bp.PlateSizeMethod, bp.Fastening, bp.Column, profileBoundaryB, false).Any()
            || GetDimensionLinePointsForAnchoring(true, bpPlate, bp.PlateSizeMethod, bp.Fastening, bp.Column, profileBoundaryB, false).Any())
        {
            // bolt centers offset from concrete bbox

            IList<IPoint3D> baseLineConcrete =
            [
                crtBlock.LCS.TransformToGCS(crtBlockBBox.MinimumValue),
                crtBlock.LCS.TransformToGCS(new Point3D(crtBlockBBox.MinimumValue.X, crtBlockBBox.MinimumValue.Y, crtBlockBBox.MinimumValue.Z - (bp.Fastening.AnchorTypeData == AnchorType.BondedAnchor ? bp.Fastening.ReinforcementDepth : bp.Fastening.AnchorLength)))
            ];

            IMatrix44 rotatedLCS = new Matrix44(crtBlock.LCS.AxisZ, crtBlock.LCS.AxisX);
            AddDimensionLineToCache(dimensions, [baseLineConcrete], rotatedLCS, false, projectedOutline, 0.08);
        }
    }

    /// <summary>
    /// Only the first part of type SpliceFlange is dimensioned; if there is none, the method
    /// returns without adding anything.
    /// </summary>
    private void DrawDimensionLinesForSplice(ISpliceParam splice, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
    {
        if (plates.FirstOrDefault(x => (x is IPlate plate) && plate.PartType == ConnectionPartType.SpliceFlange) is not IPlate spliceFlange)
            return;

        // Collision points come from every part's outline. The cast requires each part in `plates`
        // to be an `IPlate`, and any other part type throws `InvalidCastException`.
        List<IPoint3D> collisionPoints = [];
        foreach (IConnectionPart p in plates)
            GeomOperation.ConvertPolylineToPointList(((IPlate)p).Geometry.Outline, collisionPoints, false);

        // The grid is the first one on the flange whose OperationId matches the splice. It is null
        // when the model returns no grids or none of them match, and the fastener chains below are
        // then skipped.
        IFastenerGrid? fasteningGrid = model.GetFastenerGridsOnPlate(spliceFlange)?.FirstOrDefault(x => x.OperationId == splice.OperationId);
        bool isUniqueFastening = splice.Fastening.UniqueType == UniqueType.Unique;

        // horizontal dimension lines
        IList<IPoint3D> horPointLineToFlangeCenter = [];
        IList<IList<IPoint3D>> horPointLines = [];
        IList<IList<IPoint3D>> verPointLines = [];

        // Only ConnectedTo == 0 produces dimensions; any other value leaves `dimensions`
        // unchanged.
        if (splice.ConnectedTo == 0)
        {
            // The ends of the first outline segment are kept in global form (`begin`, `end`) and
            // local form (`from`, `to`); the local copies are shifted later for the gap.
            IPoint3D begin = spliceFlange.OriginalGeometry.Outline[0].StartPoint;
            IPoint3D end = spliceFlange.OriginalGeometry.Outline[0].EndPoint;
            IPoint3D from = spliceFlange.LCS.TransformToLCS(begin);
            IPoint3D to = spliceFlange.LCS.TransformToLCS(end);

            BoundingBox3D bbox = spliceFlange.GetBoundingBox();
            double length = bbox.Length;

            // horizontal dimension below splice flange
            if (isUniqueFastening || splice.ConnectionType == ConnectionType.Symmetrical)
            {
                // When the flange length equals B1 + B2 within the library tolerance, the chain
                // gains the flange LCS origin and points B1 left and B2 right of it. For example,
                // B1 = 0.1 and B2 = 0.15 match length 0.25 and give points at local X -0.1 and
                // +0.15.
                if (CI.Extension.IsEqual(length, splice.B1 + splice.B2))
                {
                    horPointLineToFlangeCenter.Add(begin);
                    horPointLineToFlangeCenter.Add(end);
                    IPoint3D flangeCenter = spliceFlange.LCS.Origin;
                    IPoint3D lcsCenter = spliceFlange.LCS.TransformToLCS(flangeCenter);

                    IPoint3D lcsFlangeOffsetPltLeft = new Point3D(lcsCenter);
                    lcsFlangeOffsetPltLeft.X -= splice.B1;
                    IPoint3D gcsFlangeOffsetPltLeft = spliceFlange.LCS.TransformToGCS(lcsFlangeOffsetPltLeft);

                    IPoint3D lcsFlangeOffsetPltRight = new Point3D(lcsCenter);
                    lcsFlangeOffsetPltRight.X += splice.B2;
                    IPoint3D gcsFlangeOffsetPltRight = spliceFlange.LCS.TransformToGCS(lcsFlangeOffsetPltRight);

                    horPointLineToFlangeCenter.Add(flangeCenter);
                    horPointLineToFlangeCenter.Add(gcsFlangeOffsetPltLeft);
                    horPointLineToFlangeCenter.Add(gcsFlangeOffsetPltRight);
                }
                else
                {
                    // Otherwise the chain simply spans from `begin` to a point `length` further
                    // along local X.
                    IPoint3D flangeOffsetPlate = new Point3D(from);
                    flangeOffsetPlate.X += length;
                    IPoint3D flangeOffsetGlobal = spliceFlange.LCS.TransformToGCS(flangeOffsetPlate);

                    horPointLineToFlangeCenter.Add(begin);
                    horPointLineToFlangeCenter.Add(flangeOffsetGlobal);
                }
            }

            if (splice.ConnectionType == ConnectionType.TwoSided && fasteningGrid != null)
            {
                IList<IPoint3D> horSpliceFlangePointsToFastening;
                if (!isUniqueFastening)
                {
                    // For non-unique fastening, the fastener points are measured from the grid's
                    // beginning, and the flange start point closes the chain.
                    horSpliceFlangePointsToFastening = GetDimensionLinePointsFromBegin(false, fasteningGrid.LCS, splice.Fastening).ToList();
                    horSpliceFlangePointsToFastening.Add(begin);

                    double gap = splice.Gap;

                    // A nonzero gap (beyond 1e-9) adds the two gap edges around the flange middle.
                    // With `from.X` = 0, `to.X` = 0.5, length 0.5 and gap 0.01, the edges land at
                    // 0.245 and 0.255.
                    if (!CI.Extension.IsZero(gap, 1e-9))
                    {
                        BoundingBox3D bboxGeom = spliceFlange.GetBoundingBox();

                        from.X = from.X + (bboxGeom.Length * 0.5) - (gap * 0.5);
                        IPoint3D fromGap = spliceFlange.LCS.TransformToGCS(from);

                        to.X = to.X - (bboxGeom.Length * 0.5) + (gap * 0.5);
                        IPoint3D toGap = spliceFlange.LCS.TransformToGCS(to);

                        horPointLineToFlangeCenter.Add(fromGap);
                        horPointLineToFlangeCenter.Add(toGap);
                    }
                }
                else
                {
                    // With unique fastening, the points are instead placed around the grid LCS and
                    // no flange start point is appended.
                    horSpliceFlangePointsToFastening = GetDimensionLinePointsForAnchoringAroundPoint(false, fasteningGrid.LCS, splice.Fastening);
                }

                if (horSpliceFlangePointsToFastening.Count > 1)
                    horPointLines.Add(horSpliceFlangePointsToFastening);
            }

            horPointLines.Add(horPointLineToFlangeCenter);

            // The horizontal dimension leaves DimensionPosition unset, unlike the vertical one,
            // which uses 0.08.
            LinearDimension horDimension = new LinearDimension(horPointLines)
            {
                LCS = spliceFlange.LCS,
                OppositeSide = false,
                CollisionPoints = collisionPoints,
            };

            dimensions.Add(horDimension);

            // vertical dimension line
            IMatrix44 lcs = new Matrix44(spliceFlange.LCS);
            lcs.Rotate(Math.PI / 2, lcs.AxisZ);

            // The vertical chain starts at the start point of the last outline segment and
            // continues to the start of the first segment.
            IPoint3D flangeOuterPoint = spliceFlange.OriginalGeometry.Outline[spliceFlange.OriginalGeometry.Outline.Count - 1].StartPoint;
            IPoint3D flangeCenterPoint = spliceFlange.OriginalGeometry.Outline[0].StartPoint;

            List<IPoint3D> verPointLineToOrigin =
            [
                flangeOuterPoint,
                flangeCenterPoint,
            ];

            // For unique fastening, two offset marks are added along local Y: Offset2 below the
            // outer point and Offset1 above the first-segment point. Otherwise only
            // TopOfSteelOffset below the outer point is marked.
            if (isUniqueFastening)
            {
                IPoint3D offsetTopLCS = spliceFlange.LCS.TransformToLCS(flangeOuterPoint);
                offsetTopLCS.Y -= splice.Offset2;
                IPoint3D offsetTopGCS = spliceFlange.LCS.TransformToGCS(offsetTopLCS);
                verPointLineToOrigin.Add(offsetTopGCS);

                IPoint3D offsetBottomLCS = spliceFlange.LCS.TransformToLCS(flangeCenterPoint);
                offsetBottomLCS.Y += splice.Offset1;
                IPoint3D offsetBottomGCS = spliceFlange.LCS.TransformToGCS(offsetBottomLCS);
                verPointLineToOrigin.Add(offsetBottomGCS);
            }
            else
            {
                IPoint3D offsetTopLCS = spliceFlange.LCS.TransformToLCS(flangeOuterPoint);
                offsetTopLCS.Y -= splice.TopOfSteelOffset;
                IPoint3D offsetTopGCS = spliceFlange.LCS.TransformToGCS(offsetTopLCS);
                verPointLineToOrigin.Add(offsetTopGCS);
            }

            if (splice.ConnectionType == ConnectionType.TwoSided && fasteningGrid != null)
            {
                IList<IPoint3D> verSpliceFlangePointToFasteningPoint;
                if (!isUniqueFastening)
                {
                    // The grid points measured from the beginning are closed with the
                    // first-segment start point, mirroring the horizontal chain.
                    verSpliceFlangePointToFasteningPoint = GetDimensionLinePointsFromBegin(true, fasteningGrid.LCS, splice.Fastening).ToList();
                    verSpliceFlangePointToFasteningPoint.Add(flangeCenterPoint);
                }
                else
                {
                    verSpliceFlangePointToFasteningPoint = GetDimensionLinePointsForAnchoringAroundPoint(true, fasteningGrid.LCS, splice.Fastening);
                }

                // As with the horizontal chain, fastener points are kept only when there are at
                // least two.
                if (verSpliceFlangePointToFasteningPoint.Count > 1)
                    verPointLines.Add(verSpliceFlangePointToFasteningPoint);
            }

            verPointLines.Add(verPointLineToOrigin);

            LinearDimension verDimension = new LinearDimension(verPointLines)
            {
                DimensionPosition = 0.08,
                LCS = lcs,
                OppositeSide = false,
                CollisionPoints = collisionPoints,
            };

            dimensions.Add(verDimension);
        }
    }
}
