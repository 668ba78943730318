/*
 * Builds linear dimensions for the plates of a steel connection and appends them to a list the
 * caller supplies. Each method collects collision points from plate outlines and picks corner
 * points from the plate's original outline. It moves those points in the plate's local coordinates
 * by the offsets and converts them back to global ones. The resulting point chains are grouped
 * into LinearDimension objects, each with its own coordinate system. The stub method adds one
 * dimension of its own and then hands its plate-to-plate parameters to the end-plate method. The
 * stiffener method builds a chain along the member and then calls a hollow-section or open-profile
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace PrideZa.SteelCommon.Scene3D.Dimensions;

/// <summary>
/// Class that builds the dimensions and their components for the Connection.
/// </summary>
public sealed partial class DimensionSceneGeometry 
{
    /// <summary>
    /// Draws the dimension lines for end plate on flanges.
    /// </summary>
    /// <param name="ep">The ep.</param>
    /// <param name="plates">The plates.</param>
    /// <param name="dimensions">The dimensions.</param>
    private void DrawDimensionLinesForEndPlateOnFlanges(IEndPlateOnFlangesParam ep, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
    {
        // The member is used only as an argument to the anchoring-point helper in both branches
        // below.
        var member = ep.Member1;
        // points of plates
        System.Collections.Generic.List<CI.Geometry3D.IPoint3D> collisionPointsPlate = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
        // The foreach loop casts every part to IPlate, so every part in the sequence must be a
        // plate. Collision points come from all the plates here, not only from the end plate.
        foreach (SyneLin.Connections.Model.IPlate plate in plates)
        {
            // Convert outline to list of points.
            CI.Geometry3D.GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, collisionPointsPlate, false, 15);
        }

        // The `as` cast inside the lambda is dereferenced directly, so every part must be a plate.
        // When no part is a TemporaryPart, the method adds no dimensions at all.
        var epl = plates.FirstOrDefault(x => (x as SyneLin.Connections.Model.IPlate).PartType == SyneLin.Connections.Model.ConnectionPartType.TemporaryPart);
        if (epl == null)
            return;
        var end_plate = epl as SyneLin.Connections.Model.IPlate;
        {
            // This is a four-point chain: outline start, start moved right by OffsetLeft, end
            // moved left by OffsetRight, and outline end. For example, a plate spanning local X
            // 0..300 with offsets 20 and 30 gives X = 0, 20, 270, 300, which is three segments of
            // 20, 250 and 30.
            var dimensionPointPolyline = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
            // Create thickness dimension in x direction
            if (ep.PlateSizeMethod == PlateSizeMethodTypes.ExtendBothWay || ep.PlateSizeMethod == PlateSizeMethodTypes.Extendable)
            {
                // The point is moved into the plate's LCS so that the offset acts along the
                // plate's own X axis, and is then converted back to global coordinates.
                var pointLeft = end_plate.LCS.TransformToLCS(end_plate.OriginalGeometry.Outline[0].StartPoint);
                pointLeft.X += ep.OffsetLeft;

                var pointLeftGCS = end_plate.LCS.TransformToGCS(pointLeft);

                var pointRight = end_plate.LCS.TransformToLCS(end_plate.OriginalGeometry.Outline[0].EndPoint);
                pointRight.X -= ep.OffsetRight;
                var pointRightGCS = end_plate.LCS.TransformToGCS(pointRight);

                dimensionPointPolyline.Add(end_plate.OriginalGeometry.Outline[0].StartPoint);
                dimensionPointPolyline.Add(pointLeftGCS);
                dimensionPointPolyline.Add(pointRightGCS);
                dimensionPointPolyline.Add(end_plate.OriginalGeometry.Outline[0].EndPoint);

                System.Collections.Generic.IList<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>> dimensionPointPolylines = new System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>>();

                // The false flag requests the chain for the X-direction dimension; the later call
                // with true feeds the Y-direction one.
                var pl = GetDimensionLinePointsForAnchoring(false, end_plate, ep.PlateSizeMethod, ep.Fastening, member, true);

                // The anchoring chain is added only for bolted connections and only when it has at
                // least two points, since one point spans no segment.
                if (ep.ConnectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection && pl.Count > 1)
                {
                    dimensionPointPolylines.Add(pl);
                }

                // The plate chain is added after the anchoring chain, so the polylines keep this
                // order inside the dimension.
                dimensionPointPolylines.Add(dimensionPointPolyline);

                // This dimension uses the plate's own LCS, so it measures the X chain built above.
                var dimensionY = new LinearDimension(dimensionPointPolylines);
                dimensionY.LCS = end_plate.LCS;
                dimensionY.OppositeSide = false;
                dimensionY.CollisionPoints = collisionPointsPlate;

                dimensions.Add(dimensionY);

                // create dimension in y direction
                var lCSRotated = new CI.Geometry3D.Matrix44(end_plate.LCS);
                // The rotated matrix, turned a quarter turn about its own Z axis, becomes the LCS
                // of the second dimension so that it measures the Y chain.
                lCSRotated.Rotate(Math.PI / 2, lCSRotated.AxisZ);
                // Offsets
                CI.Geometry3D.IPoint3D point_top = end_plate.LCS.TransformToLCS(end_plate.OriginalGeometry.Outline[end_plate.OriginalGeometry.Outline.Count - 1].StartPoint);

                // The top reference is the start of the last outline segment, moved down by
                // OffsetTop; the bottom one is the start of the first segment, moved up by
                // OffsetBottom. For example, with top Y = 400, bottom Y = 0 and offsets 25 and 15,
                // the chain is 400, 375, 15, 0, giving segments of 25, 360 and 15.
                point_top.Y -= ep.OffsetTop;
                var pointTopGCS = end_plate.LCS.TransformToGCS(point_top);
                CI.Geometry3D.IPoint3D point_bottom = end_plate.LCS.TransformToLCS(end_plate.OriginalGeometry.Outline[0].StartPoint);
                point_bottom.Y += ep.OffsetBottom;
                var pointBottomGCS = end_plate.LCS.TransformToGCS(point_bottom);

                System.Collections.Generic.IList<CI.Geometry3D.IPoint3D> dimensionYPolyline = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
                dimensionYPolyline.Add(end_plate.OriginalGeometry.Outline[end_plate.OriginalGeometry.Outline.Count - 1].StartPoint);
                dimensionYPolyline.Add(pointTopGCS);
                dimensionYPolyline.Add(pointBottomGCS);
                dimensionYPolyline.Add(end_plate.OriginalGeometry.Outline[0].StartPoint);

                System.Collections.Generic.IList<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>> dimensionYPolylines = new System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>>();

                pl = GetDimensionLinePointsForAnchoring(true, end_plate, ep.PlateSizeMethod, ep.Fastening, member, true);

                if (ep.ConnectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection && pl.Count > 1)
                {
                    dimensionYPolylines.Add(pl);
                }

                dimensionYPolylines.Add(dimensionYPolyline);

                var dimensionX = new LinearDimension(dimensionYPolylines);
                // Only this second dimension sets DimensionPosition; the first one keeps whatever
                // default LinearDimension has.
                dimensionX.DimensionPosition = 0.08;
                dimensionX.LCS = lCSRotated;
                dimensionX.OppositeSide = false;
                dimensionX.CollisionPoints = collisionPointsPlate;
                dimensions.Add(dimensionX);
                // Returning here means the bounding-box dimensions below are built only for the
                // other plate size methods.
                return;
            }

            // points of the end plate only
            System.Collections.Generic.List<CI.Geometry3D.IPoint3D> collisionPointsEndPlate = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
            // Unlike the list above, these collision points come from the end plate alone.
            CI.Geometry3D.GeomOperation.ConvertPolylineToPointList(end_plate.Geometry.Outline, collisionPointsEndPlate, false, 15);

            // bounding box of the plate in its LCS
            CI.Geometry3D.BoundingBox3D boundingBoxLCS = new CI.Geometry3D.BoundingBox3D();
            // Every segment endpoint is transformed into the plate LCS and added to the box, so
            // the box is axis-aligned in plate coordinates. Its min and max corners, converted
            // back to global coordinates, form a two-point diagonal that both dimensions below
            // share.
            foreach (CI.Geometry3D.ISegment3D segmentGCS in end_plate.OriginalGeometry.Outline.Segments)
            {
                CI.Geometry3D.IPoint3D startSegment = end_plate.LCS.TransformToLCS(segmentGCS.StartPoint);
                CI.Geometry3D.IPoint3D endSegment = end_plate.LCS.TransformToLCS(segmentGCS.EndPoint);
                boundingBoxLCS.Inflate(startSegment);
                boundingBoxLCS.Inflate(endSegment);
            }

            System.Collections.Generic.IList<CI.Geometry3D.IPoint3D> boundaryPolyline = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
            boundaryPolyline.Add(end_plate.LCS.TransformToGCS(boundingBoxLCS.MinimumValue));
            boundaryPolyline.Add(end_plate.LCS.TransformToGCS(boundingBoxLCS.MaximumValue));

            // dimension in x direction
            CI.Geometry3D.IMatrix44 lcsHorizontal = new CI.Geometry3D.Matrix44(end_plate.LCS);
            System.Collections.Generic.IList<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>> horizontalPolylines = new System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>>();

            var anchoringPoints = GetDimensionLinePointsForAnchoring(false, end_plate, ep.PlateSizeMethod, ep.Fastening, member, true);
            // This uses the same bolted-and-at-least-two-points rule as the extend branch.
            if (ep.ConnectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection && anchoringPoints.Count > 1)
            {
                horizontalPolylines.Add(anchoringPoints);
            }

            horizontalPolylines.Add(boundaryPolyline);

            var dimensionHorizontal = new LinearDimension(horizontalPolylines);
            dimensionHorizontal.DimensionPosition = 0.08;
            dimensionHorizontal.LCS = lcsHorizontal;
            // Both bounding-box dimensions are drawn with OppositeSide set to true, while the
            // extend branch above uses false.
            dimensionHorizontal.OppositeSide = true;
            dimensionHorizontal.CollisionPoints = collisionPointsEndPlate;
            dimensions.Add(dimensionHorizontal);

            // dimension in y direction
            CI.Geometry3D.IMatrix44 lcsVertical = new CI.Geometry3D.Matrix44(end_plate.LCS.AxisY, end_plate.LCS.AxisX);
            System.Collections.Generic.IList<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>> verticalPolylines = new System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>>();

            anchoringPoints = GetDimensionLinePointsForAnchoring(true, end_plate, ep.PlateSizeMethod, ep.Fastening, member, true);
            if (ep.ConnectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection && anchoringPoints.Count > 1)
            {
                verticalPolylines.Add(anchoringPoints);
            }

            verticalPolylines.Add(boundaryPolyline);

            var dimensionVertical = new LinearDimension(verticalPolylines);
            dimensionVertical.DimensionPosition = 0.08;
            dimensionVertical.LCS = lcsVertical;
            dimensionVertical.OppositeSide = true;
            dimensionVertical.CollisionPoints = collisionPointsEndPlate;
            dimensions.Add(dimensionVertical);
        }
    }

    /// <summary>
    /// Draws the dimension lines for stub.
    /// </summary>
    /// <param name="stub">The stub.</param>
    /// <param name="plates">The plates.</param>
    /// <param name="model">The model.</param>
    /// <param name="dimensions">The dimensions.</param>
    private void DrawDimensionLinesForStub(IBeamSegmentStubParam stub, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
    {
        // Only plates of type Temporary add collision points. The foreach loop still casts every
        // part to IPlate.
        System.Collections.Generic.List<CI.Geometry3D.IPoint3D> collisionPoints = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
        foreach (SyneLin.Connections.Model.IPlate plate in plates)
        {
            if (plate.PartType == SyneLin.Connections.Model.ConnectionPartType.Temporary)
            {
                // Convert outline to list of points.
                CI.Geometry3D.GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, collisionPoints, false, 15);
            }
        }
        // create dimension fo distance of connection point to the first plate
        CI.Geometry3D.IPoint3D connectionPointLCS = stub.Plate2Plate.Member1.LCS.TransformToLCS(stub.Plate2Plate.Member1.ConnectionPoint);
        // The sign of the shift depends on whether the member's PositionOnRefLine equals 1. For
        // example, a connection point at local X = 0 with PositionOnMember1 = 100 ends at X = -100
        // when the position is 1, and at X = +100 otherwise.
        var direction = stub.Plate2Plate.Member1.PositionOnRefLine.Equals(1) ? -1 : 1;
        connectionPointLCS.X += direction * stub.Plate2Plate.PositionOnMember1;
        CI.Geometry3D.IPoint3D endPointGCS = stub.Plate2Plate.Member1.LCS.TransformToGCS(connectionPointLCS);
        System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>> dimensionPolylines = new System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>>();
        System.Collections.Generic.IList<CI.Geometry3D.IPoint3D> polyline = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
        // This two-point chain measures from the member's connection point to the shifted point
        // along the member.
        polyline.Add(stub.Plate2Plate.Member1.ConnectionPoint);
        polyline.Add(endPointGCS);
        dimensionPolylines.Add(polyline);
        var dim = new LinearDimension(dimensionPolylines);
        // The dimension's LCS is built from the member's X and Z axes, not from any plate's axes.
        dim.LCS = new CI.Geometry3D.Matrix44(stub.Plate2Plate.Member1.LCS.AxisX, stub.Plate2Plate.Member1.LCS.AxisZ);
        dim.OppositeSide = true;
        dim.CollisionPoints = collisionPoints;
        dimensions.Add(dim);
        // The plate-to-plate parameters are passed on as a plain object. The end-plate method
        // reads them only if they are an IEndPlateParam or an IPlate2PlateParam, and otherwise
        // adds nothing more.
        DrawDimensionLinesForEndPlate(stub.Plate2Plate, stub.OperationId, plates, model, dimensions);
    }

    /// <summary>
    /// Draws the dimension lines for end plate.
    /// </summary>
    /// <param name="obj">The object.</param>
    /// <param name="operationId">The operation identifier.</param>
    /// <param name="plates">The plates.</param>
    /// <param name="model">The model.</param>
    /// <param name="dimensions">The dimensions.</param>
    private void DrawDimensionLinesForEndPlate(object obj, int operationId, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
    {
        // The pattern match skips parts that are not plates. The first plate of type Temporary is
        // used, and if there is none the method returns without adding anything.
        var endPlate = (SyneLin.Connections.Model.IPlate)plates.FirstOrDefault(x => x is SyneLin.Connections.Model.IPlate tempPlate && tempPlate.PartType == SyneLin.Connections.Model.ConnectionPartType.Temporary);
        if (endPlate == null)
            return;
        // Both parameter types are read into these locals, so the code below does not depend on
        // the concrete type. The final else returns, which also ensures every local is assigned
        // before it is used.
        SyneLin.Connections.Model.IConnectedBeam member = null;
        double offsetTop, offsetLeft, offsetRight, offsetBottom, horizontalShift;
        SyneLin.Connections.Data.PlateSizeMethodTypes endPlateSize;
        SyneLin.Connections.Data.ConnectionType connectionType;
        SyneLin.Connections.IFastening fastening = null;
        if (obj is SyneLin.Connections.IEndPlateParam endPlateParam)
        {
            member = endPlateParam.Member1;
            offsetTop = endPlateParam.OffsetTop;
            offsetLeft = endPlateParam.OffsetLeft;
            offsetRight = endPlateParam.OffsetRight;
            offsetBottom = endPlateParam.OffsetBottom;
            horizontalShift = endPlateParam.HorizontalShift;
            endPlateSize = endPlateParam.PlateSizeMethod;
            connectionType = endPlateParam.ConnectionType;
            fastening = endPlateParam.Fastening;
        }
        else if (obj is SyneLin.Connections.IPlate2PlateParam plate2PlateParam)
        {
            member = plate2PlateParam.Member1;
            offsetTop = plate2PlateParam.OffsetTop;
            offsetLeft = plate2PlateParam.OffsetLeft;
            offsetRight = plate2PlateParam.OffsetRight;
            offsetBottom = plate2PlateParam.OffsetBottom;
            horizontalShift = plate2PlateParam.HorizontalShift;
            endPlateSize = plate2PlateParam.PlateSizeMethod;
            connectionType = plate2PlateParam.ConnectionType;
            fastening = plate2PlateParam.Fastening;
        }
        else
        {
            return;
        }

        // The copied LCS, turned a quarter turn about Z, becomes the LCS of the Y-direction
        // dimension at the end.
        CI.Geometry3D.IMatrix44 lCSRotated = new CI.Geometry3D.Matrix44(endPlate.LCS);
        lCSRotated.Rotate(Math.PI / 2, lCSRotated.AxisZ);

        System.Collections.Generic.List<CI.Geometry3D.IPoint3D> collisionPointsPlate = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();

        // Convert outline to list of points.
        CI.Geometry3D.GeomOperation.ConvertPolylineToPointList(endPlate.Geometry.Outline, collisionPointsPlate, false, 15);

        // This bounding box of the original outline in plate coordinates is used only by the last
        // branch (size methods other than PlateSize and the two extend methods).
        CI.Geometry3D.BoundingBox3D boundingBoxLCS = new CI.Geometry3D.BoundingBox3D();
        foreach (CI.Geometry3D.ISegment3D segmentGCS in endPlate.OriginalGeometry.Outline.Segments)
        {
            CI.Geometry3D.IPoint3D startSegment = endPlate.LCS.TransformToLCS(segmentGCS.StartPoint);
            CI.Geometry3D.IPoint3D endSegment = endPlate.LCS.TransformToLCS(segmentGCS.EndPoint);
            boundingBoxLCS.Inflate(startSegment);
            boundingBoxLCS.Inflate(endSegment);
        }
        // The boundary is passed only to the anchoring-helper overload that takes it.
        var rect = GetProfileBoundary(endPlate, offsetLeft, offsetRight, offsetTop, offsetBottom);
        // This first list feeds dimX, which uses the plate LCS, and the list with the H suffix
        // feeds dimY, which uses the rotated LCS.
        System.Collections.Generic.IList<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>> dimensionPointPolylines = new System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>>();
        System.Collections.Generic.IList<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>> dimensionPointPolylinesH = new System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>>();

        // start & end points of the plate        
        System.Collections.Generic.IList<CI.Geometry3D.IPoint3D> plateStartEndPoints = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
        System.Collections.Generic.IList<CI.Geometry3D.IPoint3D> plateTopBottomPoints = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
        System.Collections.Generic.IList<CI.Geometry3D.IPoint3D> plateGapLeftRightPoints = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
        System.Collections.Generic.IList<CI.Geometry3D.IPoint3D> plateGapTopBottomPoints = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();

        // startPointPlate and bottomPointPlate are the same point, the start of the first outline
        // segment. The top point is the start of the last segment.
        CI.Geometry3D.IPoint3D startPointPlate = endPlate.OriginalGeometry.Outline[0].StartPoint;
        CI.Geometry3D.IPoint3D endPointPlate = endPlate.OriginalGeometry.Outline[0].EndPoint;
        CI.Geometry3D.IPoint3D topPointPlate = endPlate.OriginalGeometry.Outline[endPlate.OriginalGeometry.Outline.Count - 1].StartPoint;
        CI.Geometry3D.IPoint3D bottomPointPlate = endPlate.OriginalGeometry.Outline[0].StartPoint;

        // The PlateSize branch uses plain two-point chains across the plate. It adds a shift chain
        // and a top-offset chain only when those values are not zero, plus bolt chains for bolted
        // connections.
        if (endPlateSize == PlateSizeMethodTypes.PlateSize)
        {
            // X
            plateStartEndPoints.Add(startPointPlate);
            plateStartEndPoints.Add(endPointPlate);
            // Y
            plateTopBottomPoints.Add(topPointPlate);
            plateTopBottomPoints.Add(bottomPointPlate);
            // Horizontal & vertical gaps
            if (!CI.Extension.IsZero(horizontalShift))
            {
                // The plate origin is moved by -horizontalShift along local X. For example, a
                // shift of 50 places the second point 50 units toward negative X of the origin.
                // The chain is start, end, origin, shifted origin.
                CI.Geometry3D.IPoint3D point = endPlate.LCS.Origin;
                CI.Geometry3D.IPoint3D pointLCS = endPlate.LCS.TransformToLCS(point);
                pointLCS.X -= horizontalShift;
                CI.Geometry3D.IPoint3D pointGCS = endPlate.LCS.TransformToGCS(pointLCS);
                // horizontal
                plateGapLeftRightPoints.Add(startPointPlate);
                plateGapLeftRightPoints.Add(endPointPlate);
                plateGapLeftRightPoints.Add(point);
                plateGapLeftRightPoints.Add(pointGCS);

                dimensionPointPolylines.Add(plateGapLeftRightPoints);
            }

            // This gap chain has only two points: the top corner and that corner lowered by
            // offsetTop.
            if (!CI.Extension.IsZero(offsetTop))
            {
                CI.Geometry3D.IPoint3D point_top = endPlate.LCS.TransformToLCS(topPointPlate);
                point_top.Y -= offsetTop;
                CI.Geometry3D.IPoint3D point_topGCS = endPlate.LCS.TransformToGCS(point_top);
                plateGapTopBottomPoints.Add(topPointPlate);
                plateGapTopBottomPoints.Add(point_topGCS);
                dimensionPointPolylinesH.Add(plateGapTopBottomPoints);
            }

            if (connectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection)
            {
                // H1
                var startEndChainGrid = model.GetFastenerGridsOnPlate(endPlate)?.FirstOrDefault(x => x.OperationId == operationId);
                if (startEndChainGrid != null)
                {
                    var pl = GetDimensionLinePointsFromBegin(true, ((SyneLin.Connections.Model.IContact)startEndChainGrid).LCS, fastening).ToList();
                    if (pl.Count > 1)
                    {
                        // The list is added first and then extended, and the stored polyline is
                        // this same list, so it ends with the plate's start and end corners.
                        dimensionPointPolylines.Add(pl);
                        pl.Add(startPointPlate);
                        pl.Add(endPointPlate);
                    }
                }
                dimensionPointPolylines.Add(plateStartEndPoints); // the line is added here to have it on top of others

                // H2
                var topBottomChainGrid = model.GetFastenerGridsOnPlate(endPlate)?.FirstOrDefault(x => x.OperationId == operationId);
                if (topBottomChainGrid != null)
                {
                    var pl = GetDimensionLinePointsFromBegin(false, ((SyneLin.Connections.Model.IContact)topBottomChainGrid).LCS, fastening).ToList();
                    if (pl.Count > 1)
                    {
                        // As in H1, the top and bottom corners are appended after the list is
                        // stored, so the stored chain includes them.
                        dimensionPointPolylinesH.Add(pl);
                        pl.Add(topPointPlate);
                        pl.Add(bottomPointPlate);
                    }
                }
                dimensionPointPolylinesH.Add(plateTopBottomPoints);  // the line is added here to have it on top of others
            }
            else
            {
                dimensionPointPolylines.Add(plateStartEndPoints);  // the line is added here to have it on top of others
                dimensionPointPolylinesH.Add(plateTopBottomPoints);  // the line is added here to have it on top of others
            }
        }
        else if (endPlateSize == PlateSizeMethodTypes.ExtendBothWay || endPlateSize == PlateSizeMethodTypes.Extendable)
        {
            // The same four-point scheme as in the end-plate-on-flanges method is used here, but
            // the anchoring helper also receives the boundary rect.
            CI.Geometry3D.IPoint3D pointLeftPlateLCS = endPlate.LCS.TransformToLCS(startPointPlate);
            pointLeftPlateLCS.X += offsetLeft;
            var pointLeftPlateGCS = endPlate.LCS.TransformToGCS(pointLeftPlateLCS);

            // X - create 4 points
            CI.Geometry3D.IPoint3D pointRightPlateLCS = endPlate.LCS.TransformToLCS(endPointPlate);
            pointRightPlateLCS.X -= offsetRight;
            var pointRightPlateGCS = endPlate.LCS.TransformToGCS(pointRightPlateLCS);


            plateStartEndPoints.Add(startPointPlate);
            plateStartEndPoints.Add(pointLeftPlateGCS);
            plateStartEndPoints.Add(pointRightPlateGCS);
            plateStartEndPoints.Add(endPointPlate);
            if (connectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection)
            {
                var pl = GetDimensionLinePointsForAnchoring(false, endPlate, endPlateSize, fastening, member, rect, true);
                if (pl.Count > 1)
                {
                    dimensionPointPolylines.Add(pl);
                }
            }
            dimensionPointPolylines.Add(plateStartEndPoints);

            // Gap
            if (!CI.Extension.IsZero(offsetLeft) || !CI.Extension.IsZero(offsetRight))
            {
                // The gap chain is added only when at least one side offset is positive; offsets
                // that are negative or zero add nothing. The chain spans the full plate from start
                // to end.
                if (offsetLeft > 0 || offsetRight > 0)
                {
                    plateGapLeftRightPoints.Add(startPointPlate);
                    plateGapLeftRightPoints.Add(endPointPlate);
                    dimensionPointPolylines.Add(plateGapLeftRightPoints);
                }
            }

            // Y
            CI.Geometry3D.IPoint3D pointTopLCS = endPlate.LCS.TransformToLCS(topPointPlate);
            // For example, with top Y = 400, bottom Y = 0, offsetTop = 25 and offsetBottom = 15,
            // the chain is 400, 375, 15, 0.
            pointTopLCS.Y -= offsetTop;
            var pointTopGCS = endPlate.LCS.TransformToGCS(pointTopLCS);

            CI.Geometry3D.IPoint3D pointBottomLCS = endPlate.LCS.TransformToLCS(bottomPointPlate);
            pointBottomLCS.Y += offsetBottom;
            var pointBottomGCS = endPlate.LCS.TransformToGCS(pointBottomLCS);

            // Y - create 4 points
            plateTopBottomPoints.Add(topPointPlate);
            plateTopBottomPoints.Add(pointTopGCS);
            plateTopBottomPoints.Add(pointBottomGCS);
            plateTopBottomPoints.Add(bottomPointPlate);
            if (connectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection)
            {
                var pl = GetDimensionLinePointsForAnchoring(true, endPlate, endPlateSize, fastening, member, rect, true);
                if (pl.Count > 1)
                {
                    dimensionPointPolylinesH.Add(pl);
                }
            }
            dimensionPointPolylinesH.Add(plateTopBottomPoints);

            // Gap
            if ((!CI.Extension.IsZero(offsetTop) || !CI.Extension.IsZero(offsetBottom)) &&
                (offsetTop > 0 || offsetBottom > 0))
            {
                plateGapTopBottomPoints.Add(topPointPlate);
                plateGapTopBottomPoints.Add(bottomPointPlate);
                dimensionPointPolylinesH.Add(plateGapTopBottomPoints);
            }
        }
        else
        {
            // For the other size methods, the overall chain is the diagonal of the outline's
            // bounding box in plate coordinates.
            plateStartEndPoints.Add(endPlate.LCS.TransformToGCS(boundingBoxLCS.MinimumValue));
            plateStartEndPoints.Add(endPlate.LCS.TransformToGCS(boundingBoxLCS.MaximumValue));

            // Opening bounding box
            if (endPlate.OriginalGeometry.Openings.Any())
            {
                CI.Geometry3D.BoundingBox3D bbOpeningLCS = new CI.Geometry3D.BoundingBox3D();
                CI.Geometry3D.IPolyLine3D openingPLine = endPlate.OriginalGeometry.Openings.First();
                foreach (CI.Geometry3D.ISegment3D segmentGCS in openingPLine.Segments)
                {
                    CI.Geometry3D.IPoint3D startSegment = endPlate.LCS.TransformToLCS(segmentGCS.StartPoint);
                    CI.Geometry3D.IPoint3D endSegment = endPlate.LCS.TransformToLCS(segmentGCS.EndPoint);
                    bbOpeningLCS.Inflate(startSegment);
                    bbOpeningLCS.Inflate(endSegment);
                }
                plateTopBottomPoints.Add(endPlate.LCS.TransformToGCS(bbOpeningLCS.MinimumValue));
                plateTopBottomPoints.Add(endPlate.LCS.TransformToGCS(bbOpeningLCS.MaximumValue));
            }


            if (connectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection)
            {
                var pl = GetDimensionLinePointsForAnchoring(false, endPlate, endPlateSize, fastening, member, rect, true);
                if (pl.Count > 1)
                {
                    dimensionPointPolylines.Add(pl);
                }
            }
            if (plateTopBottomPoints.Count > 0)
            {
                // The opening chain goes into both dimension lists, here and again under Vertical.
                dimensionPointPolylines.Add(plateTopBottomPoints);
            }

            // Horizontal
            if (endPlateSize != PlateSizeMethodTypes.BoltEdgeEndDistEP &&
                !CI.Extension.IsZero(offsetLeft))
            {
                CI.Geometry3D.IPoint3D pointLeftPlateLCS = endPlate.LCS.TransformToLCS(startPointPlate);
                pointLeftPlateLCS.X += offsetLeft;
                var pointLeftPlateGCS = endPlate.LCS.TransformToGCS(pointLeftPlateLCS);

                // create 4 points
                CI.Geometry3D.IPoint3D pointRightPlateLCS = endPlate.LCS.TransformToLCS(endPointPlate);
                pointRightPlateLCS.X -= offsetLeft;
                var pointRightPlateGCS = endPlate.LCS.TransformToGCS(pointRightPlateLCS);

                plateGapLeftRightPoints.Add(startPointPlate);
                plateGapLeftRightPoints.Add(pointLeftPlateGCS);
                plateGapLeftRightPoints.Add(pointRightPlateGCS);
                plateGapLeftRightPoints.Add(endPointPlate);
                dimensionPointPolylines.Add(plateGapLeftRightPoints);
            }
            dimensionPointPolylines.Add(plateStartEndPoints);
            if (connectionType == SyneLin.Connections.Data.ConnectionType.BoltedConnection)
            {
                var pl = GetDimensionLinePointsForAnchoring(true, endPlate, endPlateSize, fastening, member, rect, true);
                if (pl.Count > 1)
                {
                    dimensionPointPolylinesH.Add(pl);
                }
            }
            // Vertical
            if (plateTopBottomPoints.Count > 0)
            {
                dimensionPointPolylinesH.Add(plateTopBottomPoints);
            }

            // Gap
            if (endPlateSize != PlateSizeMethodTypes.BoltEdgeEndDistEP &&
               !CI.Extension.IsZero(offsetTop))
            {
                CI.Geometry3D.IPoint3D pointTopPlateLCS = endPlate.LCS.TransformToLCS(topPointPlate);
                pointTopPlateLCS.Y -= offsetTop;
                CI.Geometry3D.IPoint3D pointTopPlateGCS = endPlate.LCS.TransformToGCS(pointTopPlateLCS);
                // create 4 points
                CI.Geometry3D.IPoint3D pointBottomPlateLCS = endPlate.LCS.TransformToLCS(bottomPointPlate);
                pointBottomPlateLCS.Y += offsetTop;
                CI.Geometry3D.IPoint3D pointBottomPlateGCS = endPlate.LCS.TransformToGCS(pointBottomPlateLCS);
                plateGapTopBottomPoints.Add(topPointPlate);
                plateGapTopBottomPoints.Add(pointTopPlateGCS);
                plateGapTopBottomPoints.Add(pointBottomPlateGCS);
                plateGapTopBottomPoints.Add(bottomPointPlate);
                dimensionPointPolylinesH.Add(plateGapTopBottomPoints);
            }

            // The bounding-box diagonal also goes into the Y list, so both dimensions measure the
            // same two corners.
            dimensionPointPolylinesH.Add(plateStartEndPoints);
        }
        // dimX uses the plate LCS; dimY uses the rotated LCS and sets DimensionPosition to 0.08.
        // Both share the collision points of this end plate.
        var dimX = new LinearDimension(dimensionPointPolylines);
        dimX.LCS = endPlate.LCS;
        dimX.OppositeSide = false;
        dimX.CollisionPoints = collisionPointsPlate;
        dimensions.Add(dimX);
        var dimY = new LinearDimension(dimensionPointPolylinesH);
        dimY.DimensionPosition = 0.08;
        dimY.LCS = lCSRotated;
        dimY.OppositeSide = false;
        dimY.CollisionPoints = collisionPointsPlate;
        dimensions.Add(dimY);
    }

    /// <summary>
    /// Draws the dimension lines for stiffener.
    /// </summary>
    /// <param name="stiff">The stiff.</param>
    /// <param name="plates">The plates.</param>
    /// <param name="dimensions">The dimensions.</param>
    private void DrawDimensionLinesForStiffener(IStiffenerParam stiff, IEnumerable<IConnectionPart> plates, System.Collections.Generic.List<ConnectionDimension> dimensions)
    {
        // Together with the counter below, this keeps every firstStiffPosition-th plate after the
        // first. With the value 1, every plate gets a point. With 2, the counter starts at 3:
        // plate 1 takes the first branch, plate 2 drops to 1 and is skipped, plate 3 reaches 0 and
        // is added, and so on, so only every second plate counts.
        int firstStiffPosition = 1;

        System.Collections.Generic.IList<CI.Geometry3D.IPoint3D> dimensionPolyline = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
        int counterNumberStiff = 0;
        int counterStiffPosition = firstStiffPosition + 1;
        CI.Geometry3D.IPoint3D firstStiffenerPoint = null;
        System.Collections.Generic.List<CI.Geometry3D.IPoint3D> collisionPointsPlate = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
        SyneLin.Connections.Model.IPlate firstPlate = null;
        foreach (var plate in plates)
        {
            counterStiffPosition--;
            if (counterNumberStiff == 0)
            {
                firstPlate = plate as SyneLin.Connections.Model.IPlate;
                // The `as` casts here are dereferenced directly, so each plate that is used must
                // be an IPlate. Collision points come from the first plate only.
                firstStiffenerPoint = (plate as SyneLin.Connections.Model.IPlate).Geometry.Outline[0].StartPoint;
                // When PositionOnRefLine equals 1, the reference point is taken at 0 on the
                // reference line; otherwise it is taken at PositionOnRefLine itself.
                CI.Geometry3D.IPoint3D beamRefPoint = stiff.Member.PositionOnRefLine.Equals(1) ?
                    CI.Geometry3D.GeomOperation.GetPointOnPolyLine(stiff.Member.ReferenceLine, 0) :
                    CI.Geometry3D.GeomOperation.GetPointOnPolyLine(stiff.Member.ReferenceLine, stiff.Member.PositionOnRefLine);
                dimensionPolyline.Add(beamRefPoint);
                dimensionPolyline.Add(firstStiffenerPoint);
                // Convert outline to list of points.
                CI.Geometry3D.GeomOperation.ConvertPolylineToPointList((plate as SyneLin.Connections.Model.IPlate).Geometry.Outline, collisionPointsPlate, false, 15);
            }
            else
            {
                if (counterStiffPosition > 0)
                {
                    // Skipped plates do not increment counterNumberStiff, which is tested only
                    // against zero to find the first plate.
                    continue;
                }

                counterStiffPosition = firstStiffPosition;
                firstStiffenerPoint = (plate as SyneLin.Connections.Model.IPlate).Geometry.Outline[0].StartPoint;
                dimensionPolyline.Add(firstStiffenerPoint);
            }
            counterNumberStiff++;
        }
        // Cap plates get no chain dimension, but the first plate and its collision points are
        // still passed to the helpers below. With no plates at all, the chain is empty and
        // firstPlate is null.
        if (!stiff.IsCapPlate)
        {
            System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>> dimensionPolylines = new System.Collections.Generic.List<System.Collections.Generic.IList<CI.Geometry3D.IPoint3D>>();
            dimensionPolylines.Add(dimensionPolyline);

            var dim = new LinearDimension(dimensionPolylines);
            dim.LCS = new CI.Geometry3D.Matrix44(stiff.Member.LCS.AxisX, stiff.Member.LCS.AxisZ);
            dim.OppositeSide = true;
            dim.CollisionPoints = collisionPointsPlate;
            dimensions.Add(dim);
        }

        // The tube helper receives the first plate only; the open-profile helper also receives the
        // collision points gathered above.
        if (stiff.Member.IsHollowSection())
        {
            GetStiffenerOnTubeBeamDimensions(stiff, dimensions, firstPlate);
        }

        if (!stiff.Member.IsHollowSection())
        {
            GetStiffenerOnOpenProfileBeamDimensions(stiff, dimensions, firstPlate, collisionPointsPlate);
        }
    }

}
