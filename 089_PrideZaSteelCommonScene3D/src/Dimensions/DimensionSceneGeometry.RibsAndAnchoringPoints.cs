/*
 * Builds dimension lines for a stiffening rib plate and collects the ordered point chains that
 * dimension bolt positions on anchoring plates. The rib routine measures the rib's outline in its
 * own coordinate system. It then emits three linear dimensions, one along each local axis, and
 * appends them to the caller's list. The anchoring helpers turn a fastening's row or column
 * offsets into points along one local axis of a plate. Depending on the sizing method, they add
 * reference corners taken from a member's profile or the local origin. Each helper transforms its
 * points to global coordinates, and a fastening whose bolt grids are split yields no points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CI.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;

namespace PrideZa.SteelCommon.Scene3D.Dimensions;

public sealed partial class DimensionSceneGeometry
{
    /// <summary>
    /// Creates the current rib dimension lines.
    /// </summary>
    private void DrawDimensionLinesForRib(IRibParam rib, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions)
    {
        // Only the first part whose type is Rib is dimensioned, and with no rib the caller's list
        // stays unchanged.
        IConnectionPart? ribPlate = plates.FirstOrDefault((IConnectionPart x) => (x as IPlate)!.PartType == SyneLin.Connections.Data.PlateTypes.Rib);
        if (ribPlate == null)
        {
            return;
        }
        IPlate plate = ribPlate as IPlate;
        // The box is accumulated in the plate's local system, so its minimum and maximum are the
        // local corners of the original outline. Every dimension below starts from the minimum
        // corner.
        BoundingBox3D box = new BoundingBox3D();
        foreach (ISegment3D segment in plate.OriginalGeometry.Outline.Segments)
        {
            IPoint3D p1 = plate.LCS.TransformToLCS(segment.StartPoint);
            IPoint3D p2 = plate.LCS.TransformToLCS(segment.EndPoint);
            box.Inflate(p1);
            box.Inflate(p2);
        }
        List<IPoint3D> extremePoints = new List<IPoint3D>();
        extremePoints.Add(plate.LCS.TransformToGCS(box.MinimumValue));
        extremePoints.Add(plate.LCS.TransformToGCS(box.MaximumValue));
        // For polygon ribs an extra chain marks the first shape parameter along local X. For
        // example, a minimum X of 0 and a ShapeParam2 of 80 give chain points at local X 0 and 80,
        // drawn before the overall extent.
        List<IPoint3D> extremePointsX = new List<IPoint3D>();
        extremePointsX.Add(plate.LCS.TransformToGCS(box.MinimumValue));
        extremePointsX.Add(plate.LCS.TransformToGCS(new Point3D(box.MinimumValue.X + rib.ShapeParam2, box.MinimumValue.Y, box.MinimumValue.Z)));
        List<IPoint3D> polyline = new List<IPoint3D>();
        // Collision points come from the current geometry, while the extents come from the
        // original geometry. The polyline is passed as CollisionPoints to all three dimensions.
        GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, polyline, false, 15.0);
        List<IList<IPoint3D>> pointsX = new List<IList<IPoint3D>>();
        if (rib.ShapeCode == PlateShapeCode.Polygon)
        {
            pointsX.Add(extremePointsX);
        }
        pointsX.Add(extremePoints);
        LinearDimension ribDimensionX = new LinearDimension(pointsX);
        ribDimensionX.LCS = plate.LCS;
        ribDimensionX.OppositeSide = false;
        ribDimensionX.CollisionPoints = polyline;
        dimensions.Add(ribDimensionX);
        List<IPoint3D> extremePointsY = new List<IPoint3D>();
        extremePointsY.Add(plate.LCS.TransformToGCS(box.MinimumValue));
        extremePointsY.Add(plate.LCS.TransformToGCS(box.MaximumValue));
        // Same idea along local Y, using ShapeParam1 instead of ShapeParam2.
        List<IPoint3D> extremePointsXmin = new List<IPoint3D>();
        extremePointsXmin.Add(plate.LCS.TransformToGCS(box.MinimumValue));
        extremePointsXmin.Add(plate.LCS.TransformToGCS(new Point3D(box.MinimumValue.X, box.MinimumValue.Y + rib.ShapeParam1, box.MinimumValue.Z)));
        List<IList<IPoint3D>> pointsY = new List<IList<IPoint3D>>();
        if (rib.ShapeCode == PlateShapeCode.Polygon)
        {
            pointsY.Add(extremePointsXmin);
        }
        pointsY.Add(extremePointsY);
        LinearDimension ribDimensionY = new LinearDimension(pointsY);
        // The dimension frame is built from the plate's Y and X axes in that order, so this
        // dimension runs along local Y.
        ribDimensionY.LCS = new Matrix44(plate.LCS.AxisY, plate.LCS.AxisX);
        ribDimensionY.OppositeSide = false;
        ribDimensionY.CollisionPoints = polyline;
        dimensions.Add(ribDimensionY);
        // These six points lie on the local Z line through the minimum corner. The right-hand set
        // is minimum minus Offset, the minimum, then minimum plus Delta. The left-hand set mirrors
        // this: minimum minus Delta, the minimum, then minimum plus Offset.
        IPoint3D startPoint = plate.LCS.TransformToGCS(new Point3D(box.MinimumValue.X, box.MinimumValue.Y, box.MinimumValue.Z - rib.Offset));
        IPoint3D midPoint = plate.LCS.TransformToGCS(box.MinimumValue);
        IPoint3D endPoint = plate.LCS.TransformToGCS(new Point3D(box.MinimumValue.X, box.MinimumValue.Y, box.MinimumValue.Z + rib.Delta));
        IPoint3D endPointLeft = plate.LCS.TransformToGCS(new Point3D(box.MinimumValue.X, box.MinimumValue.Y, box.MinimumValue.Z + rib.Offset));
        IPoint3D midPointLeft = plate.LCS.TransformToGCS(box.MinimumValue);
        IPoint3D startPointLeft = plate.LCS.TransformToGCS(new Point3D(box.MinimumValue.X, box.MinimumValue.Y, box.MinimumValue.Z - rib.Delta));
        bool distanceToLeft = false;
        // Each listed side and placement pair measures the offset on the positive Z side. Any
        // other combination measures it on the negative side.
        if (rib.SideCode == PlateSideCode.Left && rib.Placement == PositionCode.Bottom || rib.SideCode == PlateSideCode.Top && rib.Placement == PositionCode.Top || rib.SideCode == PlateSideCode.Right && rib.Placement == PositionCode.Bottom || rib.SideCode == PlateSideCode.Top && rib.Placement == PositionCode.BottomToCenter || rib.SideCode == PlateSideCode.Top && rib.Placement == PositionCode.TopToCenter)
        {
            distanceToLeft = true;
        }
        List<IPoint3D> pointsZ = new List<IPoint3D>();
        // The Delta point is included only for BottomToCenter placement with more than one rib.
        // With a minimum Z of 0, Offset 10 and Delta 50 on the right-hand branch, the chain is
        // -10, 0, 50. On the left-hand branch it is -50, 0, 10.
        if (distanceToLeft)
        {
            if (rib.Placement == PositionCode.BottomToCenter && rib.NumberOfRibs > 1)
            {
                pointsZ.Add(startPointLeft);
            }
            pointsZ.Add(midPointLeft);
            pointsZ.Add(endPointLeft);
        }
        else
        {
            pointsZ.Add(startPoint);
            pointsZ.Add(midPoint);
            if (rib.Placement == PositionCode.BottomToCenter && rib.NumberOfRibs > 1)
            {
                pointsZ.Add(endPoint);
            }
        }
        IList<IList<IPoint3D>> multiList = new List<IList<IPoint3D>> { pointsZ };
        LinearDimension ribDimensionZ = new LinearDimension(multiList);
        ribDimensionZ.LCS = new Matrix44(plate.LCS.AxisZ, plate.LCS.AxisY);
        // The frame is built from the Z and Y axes and placed at the first chain point, so this
        // dimension runs along local Z from the start of the chain.
        ribDimensionZ.LCS.Origin = pointsZ[0];
        ribDimensionZ.OppositeSide = true;
        ribDimensionZ.CollisionPoints = polyline;
        dimensions.Add(ribDimensionZ);
    }

    /// <summary>
    /// Derives the profile rectangle from the member's local bounding box. The box's minimum and
    /// maximum Y/Z corners at member X = 0 are converted to global and then to plate-local
    /// coordinates. Only their plate X and Y are used, and the two-point Rect constructor orders
    /// them so Left/Top hold the smaller values.
    /// </summary>
    private List<IPoint3D> GetDimensionLinePointsForAnchoring(bool vertical, IPlate plate, PlateSizeMethodTypes plateSizeMethod, IFastening fastening, IConnectedBeam member, bool addReferencePoints = true)
    {
        ICircumscribedBox memberBox = member.BoundingBoxInLcs;
        IPoint3D minPoint = member.LCS.TransformToGCS(new Point3D(0.0, memberBox.MinimumValue.Y, memberBox.MinimumValue.Z));
        IPoint3D maxPoint = member.LCS.TransformToGCS(new Point3D(0.0, memberBox.MaximumValue.Y, memberBox.MaximumValue.Z));
        IPoint3D minPointLcs = plate.LCS.TransformToLCS(minPoint);
        IPoint3D maxPointLcs = plate.LCS.TransformToLCS(maxPoint);
        Rect profileBoundary = new Rect(new Point(minPointLcs.X, minPointLcs.Y), new Point(maxPointLcs.X, maxPointLcs.Y));
        return GetDimensionLinePointsForAnchoring(vertical, plate, plateSizeMethod, fastening, member, profileBoundary, addReferencePoints);
    }

    private List<IPoint3D> GetDimensionLinePointsForAnchoring(bool vertical, IPlate plate, PlateSizeMethodTypes plateSizeMethod, IFastening fastening, IConnectedBeam member, Rect profileBoundary, bool addReferencePoints = true)
    {
        List<IPoint3D> points = new List<IPoint3D>();
        // Split bolt grids and the PrecambredWebsCenterline method both produce an empty list. The
        // method check is an exact equality, not a flag test.
        if (IsFasteningExploded(fastening) || plateSizeMethod == PlateSizeMethodTypes.PrecambredWebsCenterline)
        {
            return points;
        }

        // In this branch, bolt offsets are measured from the profile rectangle's edges rather than
        // from the plate origin.
        if ((plateSizeMethod & PlateSizeMethodTypes.BoltbGrid) != 0)
        {
            if (vertical)
            {
                // When addReferencePoints is false both flags start as true, so no rectangle
                // corners are inserted and only bolt points are returned.
                bool topPointAdded = !addReferencePoints;
                bool bottomPointAdded = !addReferencePoints;
                // Negative-side offsets are measured from Top going outward, so the point is at
                // Top minus the offset. RowsNegative is used unless the rows are totally
                // symmetric, in which case Rows serves both sides. Sorting ascending keeps the
                // chain ordered.
                foreach (double coor in NumberGroupsHelper.ConvertToDoubles(fastening.RowsSymmetry != Symmetry.Total ? fastening.RowsNegative : fastening.Rows).OrderBy((double x) => x))
                {
                    if ((0.0 - coor > 0.0) && !topPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Top, 0.0)));
                        topPointAdded = true;
                    }
                    if (0.0 - coor > profileBoundary.Bottom && !bottomPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Bottom, 0.0)));
                        bottomPointAdded = true;
                    }
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Top - coor, 0.0)));
                }
                // If no row triggered a corner, the Top and Bottom corners are appended after the
                // negative-side points. After this both flags are true.
                if (!topPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Top, 0.0)));
                    topPointAdded = true;
                }
                if (!bottomPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Bottom, 0.0)));
                    bottomPointAdded = true;
                }
                // Positive-side offsets are measured from Bottom, giving points at Bottom plus the
                // offset. For example, with Bottom 150 and Rows {20, 60}, the points added are at
                // Y 170 and 210.
                foreach (double coor2 in NumberGroupsHelper.ConvertToDoubles(fastening.Rows).OrderBy((double x) => x))
                {
                    if (coor2 > 0.0 && !topPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Bottom, 0.0)));
                        topPointAdded = true;
                    }
                    if (coor2 > profileBoundary.Top && !bottomPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Top, 0.0)));
                        bottomPointAdded = true;
                    }
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Bottom + coor2, 0.0)));
                }

            }
            else
            {
                bool leftPointAdded = !addReferencePoints;
                bool rightPointAdded = !addReferencePoints;

                // Horizontal counterpart: negative-side columns are placed at Left minus the
                // offset, and the reference corners are (Left, Top) and (Right, Top).
                foreach (double coorX in NumberGroupsHelper.ConvertToDoubles(fastening.ColsSymmetry != Symmetry.Total ? fastening.ColsNegative : fastening.Cols).OrderBy((double x) => x))
                {
                    if ((0.0 - coorX > 0.0) && !leftPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Top, 0.0)));
                        leftPointAdded = true;
                    }
                    if ((0.0 - coorX > profileBoundary.Right) && !rightPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Right, profileBoundary.Top, 0.0)));
                        rightPointAdded = true;
                    }
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left - coorX, profileBoundary.Top, 0.0)));
                }

                // Fallback corners ensure both edges of the profile appear in the chain even when
                // no column offset triggered them.
                if (!leftPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Top, 0.0)));
                    leftPointAdded = true;
                }
                if (!rightPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Right, profileBoundary.Top, 0.0)));
                    rightPointAdded = true;
                }

                // Positive-side columns are placed at Right plus the offset, all on the Top line.
                foreach (double coorX2 in NumberGroupsHelper.ConvertToDoubles(fastening.Cols).OrderBy((double x) => x))
                {
                    if (coorX2 > 0.0 && !leftPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Right, profileBoundary.Top, 0.0)));
                        leftPointAdded = true;
                    }
                    if (coorX2 > profileBoundary.Left && !rightPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Top, 0.0)));
                        rightPointAdded = true;
                    }
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Right + coorX2, profileBoundary.Top, 0.0)));
                }

                if (!leftPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Right, profileBoundary.Top, 0.0)));
                }
                if (!rightPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(profileBoundary.Left, profileBoundary.Top, 0.0)));
                    rightPointAdded = true;
                }
            }

        }
        else if (vertical)
        {
            // Without edge-based sizing, offsets are measured from the plate's local origin. The
            // origin itself is the single reference point.
            bool topPointAdded = !addReferencePoints;
            IEnumerable<double> boltRows2 = NumberGroupsHelper.ConvertToDoubles(fastening.Rows).OrderBy((double x) => x);
            // With BoltGridAndFirstBolts the rows are mirrored to negative local Y first. The
            // origin is inserted before the first originally negative row, or appended after the
            // loop.
            if ((plateSizeMethod & PlateSizeMethodTypes.BoltGridAndFirstBolts) != 0)
            {
                foreach (double coor3 in boltRows2)
                {
                    if ((0.0 - coor3 > 0.0) && !topPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0)));
                        topPointAdded = true;
                    }
                    points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0 - coor3, 0.0)));
                }
                if (!topPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0)));
                    topPointAdded = true;
                }
            }
            // The positive pass inserts the origin just before the first positive row, unless it
            // is already present. For example, without the flag, rows {-30, 20, 60} give Y values
            // -30, 0, 20, 60.
            boltRows2 = NumberGroupsHelper.ConvertToDoubles(fastening.Rows).OrderBy((double x) => x);
            foreach (double pos in boltRows2)
            {
                if (pos > 0.0 && !topPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0)));
                    topPointAdded = true;
                }
                points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, pos, 0.0)));
            }
            if (!topPointAdded)
            {
                points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0)));
            }
        }
        else
        {
            // Same scheme along local X, using columns instead of rows.
            bool leftPointAdded = !addReferencePoints;
            IEnumerable<double> boltCols2 = NumberGroupsHelper.ConvertToDoubles(fastening.Cols).OrderBy((double x) => x);
            if ((plateSizeMethod & PlateSizeMethodTypes.BoltGridAndFirstBolts) != 0)
            {
                foreach (double colX in boltCols2)
                {
                    if ((0.0 - colX > 0.0) && !leftPointAdded)
                    {
                        points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0)));
                        leftPointAdded = true;
                    }
                    points.Add(plate.LCS.TransformToGCS(new Point3D(0.0 - colX, 0.0, 0.0)));
                }
                if (!leftPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0)));
                    leftPointAdded = true;
                }
            }
            boltCols2 = NumberGroupsHelper.ConvertToDoubles(fastening.Cols).OrderBy((double x) => x);
            foreach (double colX2 in boltCols2)
            {
                if (colX2 > 0.0 && !leftPointAdded)
                {
                    points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0)));
                    leftPointAdded = true;
                }
                points.Add(plate.LCS.TransformToGCS(new Point3D(colX2, 0.0, 0.0)));
            }
            if (!leftPointAdded)
            {
                points.Add(plate.LCS.TransformToGCS(new Point3D(0.0, 0.0, 0.0)));
            }
        }
        return points;
    }

    /// <summary>
    /// Reports whether any bolt grid in the editor data has its flags exactly equal to IsSplitted.
    /// Missing editor data counts as not split.
    /// </summary>
    private static bool IsFasteningExploded(IFastening fastening)
    {
        if (fastening.EditorData != null)
        {
            bool flag = fastening.EditorData.BoltGrids.Any((BoltGridEditorData grid) => grid.MyFlags == BoltGridEditorData.Flags.IsSplitted);
            if (flag)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns points along one local axis of the given frame. The chain uses the row offsets when
    /// vertical and the column offsets otherwise, with 0 inserted so the origin is always
    /// dimensioned. For example, columns {-40, 40} give X values -40, 0, 40.
    /// </summary>
    private IList<IPoint3D> GetDimensionLinePointsForAnchoringAroundPoint(bool vertical, IMatrix44 LCS, IFastening fastening)
    {
        NumberGroups numberGroups = (vertical ? fastening.Rows : fastening.Cols);
        if (numberGroups == null || numberGroups.Count == 0)
        {
            // An absent or empty group returns an empty array before the split-grid check runs.
            return new IPoint3D[0];
        }
        if (IsFasteningExploded(fastening))
        {
            return new IPoint3D[0];
        }
        List<double> allPositions = NumberGroupsHelper.ConvertToDoubles(numberGroups);
        if (!allPositions.Contains(0.0))
        {
            allPositions.Add(0.0);
        }
        allPositions.Sort();
        Func<double, IPoint3D> createPoint = delegate (double pos)
        {
            if (!vertical)
            {
                return new Point3D(pos, 0.0, 0.0);
            }
            return new Point3D(0.0, pos, 0.0);
        };
        return allPositions
            .Select(pos => createPoint(pos))
            .Select(p => LCS.TransformToGCS(p))
            .ToArray();
    }
    /// <summary>
    /// Uses the actual bolt positions from the fastening's rectangular layout, taking Y when
    /// vertical and X otherwise. Values are not deduplicated, so bolts sharing a row or column
    /// repeat that coordinate in the chain.
    /// </summary>
    private IList<IPoint3D> GetDimensionLinePointsFromBegin(bool vertical, IMatrix44 LCS, IFastening fastening)
    {
        List<Point> positions = ConnectionFactory.CreateRectangularPoints(fastening, new Rect()).ToList();
        if (positions.Count == 0)
        {
            return new IPoint3D[0];
        }
        List<double> allPositions = new List<double>();
        if (vertical)
        {
            allPositions.AddRange(positions.Select((Point p) => p.Y));
        }
        else
        {
            allPositions.AddRange(positions.Select((Point p) => p.X));
        }
        // The origin is added when no bolt lies on it, so the chain begins at the reference point.
        // Sorting then places it among the bolt coordinates.
        if (!allPositions.Contains(0.0))
        {
            allPositions.Add(0.0);
        }
        allPositions.Sort();
        Func<double, IPoint3D> createPoint = delegate (double pos)
        {
            if (!vertical)
            {
                return new Point3D(pos, 0.0, 0.0);
            }
            return new Point3D(0.0, pos, 0.0);
        };
        return allPositions.Select((double pos) => createPoint(pos)).Select((IPoint3D p) => LCS.TransformToGCS(p))
            .ToArray();
    }

    /// <summary>
    /// Same as the previous helper, but the origin is not added, so the chain covers only bolt
    /// coordinates.
    /// </summary>
    private IList<IPoint3D> GetDimensionLinePointsWithoutBegin(bool vertical, IMatrix44 LCS, IFastening fastening)
    {
        List<Point> positions = ConnectionFactory.CreateRectangularPoints(fastening, new Rect()).ToList();
        if (positions.Count == 0)
        {
            return new IPoint3D[0];
        }
        List<double> allPositions = new List<double>();
        if (vertical)
        {
            allPositions.AddRange(positions.Select((Point p) => p.Y));
        }
        else
        {
            allPositions.AddRange(positions.Select((Point p) => p.X));
        }
        allPositions.Sort();
        Func<double, IPoint3D> createPoint = delegate (double pos)
        {
            if (!vertical)
            {
                return new Point3D(pos, 0.0, 0.0);
            }
            return new Point3D(0.0, pos, 0.0);
        };
        return allPositions.Select((double pos) => createPoint(pos)).Select((IPoint3D p) => LCS.TransformToGCS(p))
            .ToArray();
    }
    /// <summary>
    /// Builds a rectangle in plate-local coordinates from the start of the first outline segment
    /// and the end of the second, so the outline needs at least two segments. The offsets shrink it
    /// inward. For example, corners (0,0) and (200,300) with offsets left 10, right 20, top 30,
    /// bottom 40 give (10,40) and (180,270).
    /// </summary>
    private Rect GetProfileBoundary(IPlate plate, double offsetLeft, double offsetRight, double offsetTop, double offsetBottom)
    {
        IPoint3D topLeft = plate.LCS.TransformToLCS(plate.OriginalGeometry.Outline[0].StartPoint);
        topLeft.X += offsetLeft;
        topLeft.Y += offsetBottom;
        IPoint3D bottomRight = plate.LCS.TransformToLCS(plate.OriginalGeometry.Outline[1].EndPoint);
        bottomRight.X -= offsetRight;
        bottomRight.Y -= offsetTop;
        return new Rect(new Point(topLeft.X, topLeft.Y), new Point(bottomRight.X, bottomRight.Y));
    }
}
