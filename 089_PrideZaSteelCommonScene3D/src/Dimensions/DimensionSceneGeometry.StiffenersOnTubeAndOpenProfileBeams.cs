/*
 * Builds dimension annotations for a stiffener plate on a tube beam or on an open-profile beam.
 * The methods add these dimensions to a list the caller supplies and return nothing. Both methods
 * first collect every outline segment endpoint of the given plate into an axis-aligned box in the
 * plate's local coordinate system. They then create dimensions from points set in that local frame
 * and transformed back to global coordinates. The tube method picks its dimensions by stiffener
 * shape, gap sign and cap-plate offset. The open-profile method picks them by gap, top and bottom
 * offsets, part type and rotation, and a null plate adds nothing to the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.Connections.Wrapper;

namespace PrideZa.SteelCommon.Scene3D.Dimensions
{
    public sealed partial class DimensionSceneGeometry
    {
        /// <summary>
        /// Adds to the list a width dimension for a tube-beam stiffener, plus gap, cap-plate offset
        /// and edge-distance dimensions that depend on the shape code. Geometry is measured from
        /// the outline of firstStiff, while the shape, gap, offsets and profile size are read from
        /// stiff.
        /// </summary>
        private void GetStiffenerOnTubeBeamDimensions(IStiffenerParam stiff, List<ConnectionDimension> dimensions, IPlate firstStiff)
        {
            if (firstStiff != null)
            {

                // The StripOnlyAtso shape sits nearer the plate, at 0.12 instead of 0.2. Every
                // later dimension is placed relative to this value: chains at 0.02 less and gap or
                // offset dimensions at 0.04 less, for example 0.2, 0.18 and 0.16, so each tier
                // gets its own distance.
                double offsetDistance = stiff.TubeStiffShape == PlateShapeCode.StripOnlyAtso ? 0.12 : 0.2;
                // The bounds start at the opposite extremes so that the first point sets every
                // bound. If the outline has no segments, the bounds stay inverted and the points
                // below are built from MaxValue and MinValue.
                double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
                double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;
                foreach (var segment in firstStiff.OriginalGeometry.Outline.Segments)
                {
                    // Both ends of each segment are included, so every outline vertex counts
                    // whatever the order or direction of the segments.
                    var startPLCS = firstStiff.LCS.TransformToLCS(segment.StartPoint);
                    var endPLCS = firstStiff.LCS.TransformToLCS(segment.EndPoint);
                    maxX = Math.Max(maxX, endPLCS.X);
                    minX = Math.Min(minX, endPLCS.X);
                    maxY = Math.Max(maxY, endPLCS.Y);
                    minY = Math.Min(minY, endPLCS.Y);
                    maxZ = Math.Max(maxZ, endPLCS.Z);
                    minZ = Math.Min(minZ, endPLCS.Z);
                    minX = Math.Min(minX, startPLCS.X);
                    maxX = Math.Max(maxX, startPLCS.X);
                    minY = Math.Min(minY, startPLCS.Y);
                    maxY = Math.Max(maxY, startPLCS.Y);
                    minZ = Math.Min(minZ, startPLCS.Z);
                    maxZ = Math.Max(maxZ, startPLCS.Z);
                }
                var o2 = new List<CI.Geometry3D.IPoint3D>();

                // Other shapes measure width along a line at the box's middle Y, from min X to max
                // X. The Atso strip measures between the two opposite corners of the box instead.
                if (stiff.TubeStiffShape != PlateShapeCode.StripOnlyAtso)
                {
                    o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, ((minY + maxY) / 2), minZ)));
                    o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, ((minY + maxY) / 2), maxZ)));
                }
                else
                {
                    o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY, minZ)));
                    o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY, maxZ)));
                }

                var d2 = new List<IList<CI.Geometry3D.IPoint3D>>();
                d2.Add(o2);
                ConnectionDimension dimensionStiffWidth = new LinearDimension(d2);
                // The dimension frame is built from the plate's local X and Y axes. The height
                // dimensions further down pass the same two axes in the reverse order.
                dimensionStiffWidth.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                dimensionStiffWidth.OppositeSide = false;
                dimensionStiffWidth.DimensionPosition = offsetDistance;
                dimensions.Add(dimensionStiffWidth);


                // Strip shapes use these two widths for their edge-distance chain. The difference
                // between them is split evenly, so half goes on each side of the plate.
                double profileWidth = stiff.Member.CrossSection.Bounds.Width;
                double actualStiffenerWidth = maxX - minX;

                // For a continuous stiffener, the gap is shown in a way that depends on its sign,
                // and a zero gap adds nothing.
                if (stiff.TubeStiffShape == PlateShapeCode.ContinuousStiffenerType)
                {
                    // A positive gap adds two points to o2, the point list already passed to
                    // dimensionStiffWidth, each lying Gap beyond one edge. For example, minX 0,
                    // maxX 0.3 and Gap 0.01 add X = -0.01 and X = 0.31.
                    if (stiff.Gap > 0)
                    {
                        o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX - stiff.Gap, ((minY + maxY) / 2), minZ)));
                        o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX + stiff.Gap, ((minY + maxY) / 2), maxZ)));
                    }

                    // With a negative gap, minX - Gap lies inside the plate, so two separate short
                    // dimensions are made, one at each end. For example, Gap -0.01 with minX 0 and
                    // maxX 0.3 gives 0 to 0.01 and 0.3 to 0.29, both placed 0.04 closer than the
                    // width dimension.
                    if (stiff.Gap < 0)
                    {
                        var o21 = new List<CI.Geometry3D.IPoint3D>();
                        var o22 = new List<CI.Geometry3D.IPoint3D>();
                        o21.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, (minY + maxY) / 2, minZ)));
                        o21.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX - stiff.Gap, (minY + maxY) / 2, minZ)));
                        var d21 = new List<IList<CI.Geometry3D.IPoint3D>>();
                        d21.Add(o21);
                        ConnectionDimension dimensionStiffWidth21 = new LinearDimension(d21);
                        dimensionStiffWidth21.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                        dimensionStiffWidth21.OppositeSide = false;
                        dimensionStiffWidth21.DimensionPosition = offsetDistance - 0.04;
                        dimensions.Add(dimensionStiffWidth21);

                        o22.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, (minY + maxY) / 2, maxZ)));
                        o22.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX + stiff.Gap, (minY + maxY) / 2, maxZ)));

                        var d22 = new List<IList<CI.Geometry3D.IPoint3D>>();
                        d22.Add(o22);
                        ConnectionDimension dimensionStiffWidth22 = new LinearDimension(d22);
                        dimensionStiffWidth22.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                        dimensionStiffWidth22.OppositeSide = false;
                        dimensionStiffWidth22.DimensionPosition = offsetDistance - 0.04;
                        dimensions.Add(dimensionStiffWidth22);
                    }
                }

                // Only the first value of the first group in CapPlateOffset is used. The
                // null-conditional chain gives null when either level is empty, and any comparison
                // with a null double? is false, so no offset dimension is made in that case.
                if (stiff.IsCapPlate)
                {

                    double? offsetStiffener = stiff
                        .CapPlateOffset
                        .FirstOrDefault()
                        ?.FirstOrDefault()
                        ?.Value;

                    // A negative offset is treated like a positive gap. Points lying |offset|
                    // outside each edge are added to o2, so offset -0.005 with minX 0 and maxX 0.3
                    // adds X = -0.005 and X = 0.305.
                    if (offsetStiffener < 0)
                    {
                        o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX + (double)offsetStiffener, (minY + maxY) / 2, minZ)));
                        o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX - (double)offsetStiffener, (minY + maxY) / 2, maxZ)));
                    }

                    // A positive offset gets two short dimensions running inward from each edge by
                    // the offset, placed 0.04 closer than the width dimension.
                    if (offsetStiffener > 0)
                    {
                        var o21 = new List<CI.Geometry3D.IPoint3D>();
                        o21.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX + (double)offsetStiffener, (minY + maxY) / 2, minZ)));
                        o21.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, (minY + maxY) / 2, minZ)));
                        var d21 = new List<IList<CI.Geometry3D.IPoint3D>>();
                        d21.Add(o21);
                        ConnectionDimension dimensionStiffWidth21 = new LinearDimension(d21);
                        dimensionStiffWidth21.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                        dimensionStiffWidth21.OppositeSide = false;
                        dimensionStiffWidth21.DimensionPosition = offsetDistance - 0.04;
                        dimensions.Add(dimensionStiffWidth21);

                        var o22 = new List<CI.Geometry3D.IPoint3D>();
                        o22.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX - (double)offsetStiffener, (minY + maxY) / 2, maxZ)));
                        o22.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, (minY + maxY) / 2, maxZ)));

                        var d22 = new List<IList<CI.Geometry3D.IPoint3D>>();
                        d22.Add(o22);
                        ConnectionDimension dimensionStiffWidth22 = new LinearDimension(d22);
                        dimensionStiffWidth22.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                        dimensionStiffWidth22.OppositeSide = false;
                        dimensionStiffWidth22.DimensionPosition = offsetDistance - 0.04;
                        dimensions.Add(dimensionStiffWidth22);
                    }
                }

                // Strip shapes get a chain along X made of the plate's two box corners and two
                // outer points, one beyond each side. Each outer point lies half the width
                // difference plus Gap outside the plate. For example, profileWidth 0.2, a plate
                // width of 0.15 and Gap 0.01 put them at minX - 0.035 and maxX + 0.035.
                if (stiff.TubeStiffShape == PlateShapeCode.StripOnlyMeso || stiff.TubeStiffShape == PlateShapeCode.StripOnlyAtso)
                {
                    var o3 = new List<CI.Geometry3D.IPoint3D>();
                    o3.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY, minZ)));
                    o3.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY, maxZ)));
                    // These outer points keep minY and minZ, while the corner points above use the
                    // full box.
                    o3.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX - ((profileWidth - actualStiffenerWidth) / 2) - stiff.Gap, minY, minZ)));
                    o3.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX + ((profileWidth - actualStiffenerWidth) / 2) + stiff.Gap, minY, minZ)));
                    var d3 = new List<IList<CI.Geometry3D.IPoint3D>>();
                    d3.Add(o3);
                    ConnectionDimension dimensionStiffWidth3 = new LinearDimension(d3);
                    dimensionStiffWidth3.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                    dimensionStiffWidth3.OppositeSide = false;
                    dimensionStiffWidth3.DimensionPosition = offsetDistance - 0.02;
                    dimensions.Add(dimensionStiffWidth3);

                    // A nonzero gap of either sign adds one dimension across the gap on each side.
                    // These sit at maxY, between the outer chain point and the same point without
                    // Gap.
                    if (Math.Abs(stiff.Gap) > 0)
                    {
                        var o31 = new List<CI.Geometry3D.IPoint3D>();
                        o31.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX - ((profileWidth - actualStiffenerWidth) / 2) - stiff.Gap, maxY, minZ)));
                        o31.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX - ((profileWidth - actualStiffenerWidth) / 2), maxY, minZ)));

                        var d31 = new List<IList<CI.Geometry3D.IPoint3D>>();
                        d31.Add(o31);
                        ConnectionDimension dimensionStiffWidth31 = new LinearDimension(d31);
                        dimensionStiffWidth31.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                        dimensionStiffWidth31.OppositeSide = false;
                        dimensionStiffWidth31.DimensionPosition = offsetDistance - 0.04;
                        dimensions.Add(dimensionStiffWidth31);

                        var o32 = new List<CI.Geometry3D.IPoint3D>();
                        o32.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX + ((profileWidth - actualStiffenerWidth) / 2) + stiff.Gap, maxY, minZ)));
                        o32.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX + ((profileWidth - actualStiffenerWidth) / 2), maxY, minZ)));

                        var d32 = new List<IList<CI.Geometry3D.IPoint3D>>();
                        d32.Add(o32);
                        ConnectionDimension dimensionStiffWidth32 = new LinearDimension(d32);
                        dimensionStiffWidth32.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                        dimensionStiffWidth32.OppositeSide = false;
                        dimensionStiffWidth32.DimensionPosition = offsetDistance - 0.04;
                        dimensions.Add(dimensionStiffWidth32);
                    }
                    // The Atso strip also gets height dimensions. They pass the axes in Y, X
                    // order, which is the reverse of the width dimensions above.
                    if (stiff.TubeStiffShape == PlateShapeCode.StripOnlyAtso)
                    {
                        var o4 = new List<CI.Geometry3D.IPoint3D>();
                        o4.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY, minZ)));
                        o4.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY, maxZ)));
                        var d4 = new List<IList<CI.Geometry3D.IPoint3D>>();
                        d4.Add(o4);
                        ConnectionDimension dimensionStiffWidth4 = new LinearDimension(d4);
                        dimensionStiffWidth4.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisY, firstStiff.LCS.AxisX);
                        dimensionStiffWidth4.OppositeSide = false;
                        dimensionStiffWidth4.DimensionPosition = offsetDistance;
                        dimensions.Add(dimensionStiffWidth4);


                        // The height chain mirrors the width chain, using the profile height and
                        // the plate's Y extent. For example, profileHeight 0.3, a plate height of
                        // 0.2 and Gap 0 put the outer points 0.05 below minY and 0.05 above maxY.
                        double profileHeight = stiff.Member.CrossSection.Bounds.Height;
                        double actualStiffHeight = maxY - minY;
                        var o5 = new List<CI.Geometry3D.IPoint3D>();
                        o5.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY, minZ)));
                        o5.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY, maxZ)));
                        o5.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY - (profileHeight - actualStiffHeight) / 2 - stiff.Gap, minZ)));
                        o5.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY + (profileHeight - actualStiffHeight) / 2 + stiff.Gap, minZ)));
                        
                        var d5 = new List<IList<CI.Geometry3D.IPoint3D>>();
                        d5.Add(o5);
                        ConnectionDimension dimensionStiffWidth5 = new LinearDimension(d5);
                        dimensionStiffWidth5.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisY, firstStiff.LCS.AxisX);
                        dimensionStiffWidth5.OppositeSide = false;
                        dimensionStiffWidth5.DimensionPosition = offsetDistance - 0.02;
                        dimensions.Add(dimensionStiffWidth5);

                        // Gap dimensions for the height are measured at maxX, between each outer
                        // point and that point without Gap.
                        if (Math.Abs(stiff.Gap) > 0)
                        {

                            var o51 = new List<CI.Geometry3D.IPoint3D>();
                            o51.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, minY - (profileHeight - actualStiffHeight) / 2 - stiff.Gap, minZ)));
                            o51.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, minY - (profileHeight - actualStiffHeight) / 2, minZ)));

                            var d51 = new List<IList<CI.Geometry3D.IPoint3D>>();
                            d51.Add(o51);
                            ConnectionDimension dimensionStiffWidth51 = new LinearDimension(d51);
                            dimensionStiffWidth51.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisY, firstStiff.LCS.AxisX);
                            dimensionStiffWidth51.OppositeSide = false;
                            dimensionStiffWidth51.DimensionPosition = offsetDistance - 0.04;
                            dimensions.Add(dimensionStiffWidth51);

                            var o52 = new List<CI.Geometry3D.IPoint3D>();
                            o52.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY + (profileHeight - actualStiffHeight) / 2 + stiff.Gap, minZ)));
                            o52.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY + (profileHeight - actualStiffHeight) / 2, minZ)));

                            var d52 = new List<IList<CI.Geometry3D.IPoint3D>>();
                            d52.Add(o52);
                            ConnectionDimension dimensionStiffWidth52 = new LinearDimension(d52);
                            dimensionStiffWidth52.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisY, firstStiff.LCS.AxisX);
                            dimensionStiffWidth52.OppositeSide = false;
                            dimensionStiffWidth52.DimensionPosition = offsetDistance - 0.04;
                            dimensions.Add(dimensionStiffWidth52);

                        }

                    }

                }

            }

        }

        /// <summary>
        /// Adds width and height dimensions for a stiffener on an open profile, plus an optional
        /// plate-height dimension and an optional rotation dimension. Every linear dimension gets
        /// bbx as its collision points, and only the plate-height one sets DimensionPosition.
        /// </summary>
        private void GetStiffenerOnOpenProfileBeamDimensions(IStiffenerParam stiff, List<ConnectionDimension> dimensions, IPlate firstStiff, List<CI.Geometry3D.IPoint3D> bbx)
        {
            if (firstStiff != null)
            {
              
                double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
                double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;
                // This builds the same local bounding box as in the tube method, with every
                // segment's start and end points included.
                foreach (var segment in firstStiff.OriginalGeometry.Outline.Segments)
                {
                    var startPLCS = firstStiff.LCS.TransformToLCS(segment.StartPoint);
                    var endPLCS = firstStiff.LCS.TransformToLCS(segment.EndPoint);
                    minX = Math.Min(minX, startPLCS.X);
                    maxX = Math.Max(maxX, endPLCS.X);
                    minY = Math.Min(minY, startPLCS.Y);
                    maxY = Math.Max(maxY, endPLCS.Y);
                    minZ = Math.Min(minZ, startPLCS.Z);
                    maxZ = Math.Max(maxZ, endPLCS.Z);
                    minX = Math.Min(minX, endPLCS.X);
                    maxX = Math.Max(maxX, startPLCS.X);
                    minY = Math.Min(minY, endPLCS.Y);
                    maxY = Math.Max(maxY, startPLCS.Y);
                    minZ = Math.Min(minZ, endPLCS.Z);
                    maxZ = Math.Max(maxZ, startPLCS.Z);
                }
                var o2 = new List<CI.Geometry3D.IPoint3D>();
                o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY, minZ)));
                o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY, maxZ)));
                // Whether a gap exists is read from the plate's own parameters cast to
                // StiffenerParamWrp. The extra point is placed with stiff.Gap and only on the minX
                // side.
                if (Math.Abs((firstStiff.Parameters as StiffenerParamWrp).Gap) > 0)
                {
                    o2.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX - stiff.Gap, minY, minZ)));
                }
                var d2 = new List<IList<CI.Geometry3D.IPoint3D>>();
                d2.Add(o2);
                ConnectionDimension dimensionStiffWidth = new LinearDimension(d2);
                dimensionStiffWidth.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisX, firstStiff.LCS.AxisY);
                dimensionStiffWidth.OppositeSide = false;
                dimensionStiffWidth.CollisionPoints = bbx;
                dimensions.Add(dimensionStiffWidth);

                var o3 = new List<CI.Geometry3D.IPoint3D>();
                // Bottom stiffeners negate both offsets before use. For example, minY 0,
                // OffsetBottom 0.01 and Gap 0.005 give a lower point at Y = -0.015 normally, but
                // at Y = 0.005 for a bottom stiffener.
                var bottomOffset = stiff.OffsetBottom;
                var topOffset = stiff.OffsetTop;
                if (firstStiff.PartType == PartType.BottomStiffener)
                {
                    bottomOffset = bottomOffset * (-1);
                    topOffset = topOffset * (-1);
                }
                // The height chain has four points: below minY by the bottom offset plus gap, the
                // min corner, the max corner, and above maxY by the top offset plus gap.
                o3.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY - bottomOffset - stiff.Gap, minZ)));
                o3.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY, minZ)));
                o3.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY, maxZ)));
                o3.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY + topOffset + stiff.Gap, maxZ)));
                var d3 = new List<IList<CI.Geometry3D.IPoint3D>>();
                d3.Add(o3);
                ConnectionDimension dimensionStiffHeight = new LinearDimension(d3);
                // The axes are passed in Y, X order, the reverse of the width dimension, for
                // measuring the height.
                dimensionStiffHeight.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisY, firstStiff.LCS.AxisX);
                dimensionStiffHeight.OppositeSide = false;
                dimensionStiffHeight.CollisionPoints = bbx;
                dimensions.Add(dimensionStiffHeight);

                // A negative offset, after any negation for bottom stiffeners, moves that outer
                // point toward or past the plate edge. The plain plate height is therefore also
                // dimensioned, between the two box corners, at the fixed position 0.1.
                if (topOffset < 0 || bottomOffset < 0)
                {
                    var o22 = new List<CI.Geometry3D.IPoint3D>();
                    o22.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(minX, minY, minZ)));
                    o22.Add(firstStiff.LCS.TransformToGCS(new CI.Geometry3D.Point3D(maxX, maxY, maxZ)));
                    var d22 = new List<IList<CI.Geometry3D.IPoint3D>>();
                    d22.Add(o22);
                    ConnectionDimension dimensionStiffPlateHeight = new LinearDimension(d22);
                    dimensionStiffPlateHeight.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisY, firstStiff.LCS.AxisX);
                    dimensionStiffPlateHeight.OppositeSide = false;
                    dimensionStiffPlateHeight.CollisionPoints = bbx;
                    dimensionStiffPlateHeight.DimensionPosition = 0.1;
                    dimensions.Add(dimensionStiffPlateHeight);
                }

                // A nonzero rotation adds an angular dimension based on the last outline segment.
                if (stiff.Rotation != 0)
                {

                    // The last segment's start point is taken into local coordinates, shifted 0.05
                    // along local Y and transformed back to global. The result becomes the second
                    // reference point beside that segment's end point.
                    var start= firstStiff.LCS.TransformToLCS(firstStiff.OriginalGeometry.Outline.Segments.Last().StartPoint);
                    start.Y += 0.05;
                    var start2 = firstStiff.LCS.TransformToGCS(start);
                    // The angle is passed as the negated Rotation, together with the unit Y
                    // vector.
                    var dimensionStiffRotation = new AngularDimension(firstStiff.OriginalGeometry.Outline.Segments.Last().EndPoint,
                        start2, -stiff.Rotation, new CI.Geometry3D.Vector3D(0, 1, 0));
                    // The frame of the angular dimension is built from the plate's local Z and Y
                    // axes.
                    dimensionStiffRotation.LCS = new CI.Geometry3D.Matrix44(firstStiff.LCS.AxisZ, firstStiff.LCS.AxisY);
                    dimensions.Add(dimensionStiffRotation);
                }
            }
        }
    }
}
