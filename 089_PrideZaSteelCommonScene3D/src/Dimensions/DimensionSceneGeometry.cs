/*
 * Builds linear dimension annotations for the 3D scene of a connection model and appends them to a
 * list supplied by the caller. AddDimensions takes each given operation id, ignores ids that are
 * zero or negative and ids missing from model.Parameters, and tests the parameter object against
 * each parameter interface in turn, calling the matching drawing routine. The cleat, added-member
 * and bolt-grid routines shown build point rows from plate outlines, beam bounding boxes and
 * fastener grid frames. They wrap those rows in LinearDimension objects that carry a frame and,
 * for most of them, collision points. Data moves through method parameters and the shared
 * dimensions list; bolt rows come from helper methods of the same class.
 */
using CI;
using CI.Geometry3D;
using CI.StructModel.Libraries.CrossSection;
using SyneLin.Connections;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PrideZa.SteelCommon.Scene3D.Dimensions
{
    public sealed partial class DimensionSceneGeometry
    {
        /// <summary>
        /// Draws dimension lines of cleat plates
        /// </summary>
        private void DrawDimensionLinesCleat(ICleatParam cleat, IConnectedBeam beam, IConnectionModel model, List<ConnectionDimension> dimensions)
        {
            // Cleat beams are the model beams whose cleat source operation id equals this cleat's
            // OperationId. The beam argument plays no part in this selection.
            IConnectedBeam[] cleatBeams = model.Beams.Values.Where(b => b.GetCleatSourceOperationId() == cleat.OperationId).ToArray();
            // For a TEE cleat with no second member, only the first of exactly two beams is kept.
            // With a second member, the first and third of exactly four are kept. Any other count
            // passes through unchanged.
            if (cleat.ConnectedMember2 == null && cleat.Position == PositionCode.TEE)
            {
                // keep only the first if there is a notch for T between cross sections
                cleatBeams = cleatBeams.Length == 2 ? new IConnectedBeam[] { cleatBeams[0] } : cleatBeams;
            }
            else if (cleat.ConnectedMember2 != null && cleat.Position == PositionCode.TEE)
            {
                // there is a cross section on top and bottom, we skip even bolted members
                cleatBeams = cleatBeams.Length == 4 ? new IConnectedBeam[] { cleatBeams[0], cleatBeams[2] } : cleatBeams;
            }
            // If more than two beams remain after trimming, no cleat dimensions are produced at
            // all. Three beams on a TEE cleat, or four on a non-TEE cleat, end here.
            if (cleatBeams.Length > 2)
            {
                // there must not be more than 2 members
                return;
            }

            // This flag selects the bolt-row helpers further down. When it is true, the shift
            // dimension is also skipped.
            bool isDimensionFromFirst = cleat.PositionRelatedTo == PositionRelatedTo.FirstMember;
            if (cleatBeams.Length > 0)
            {
                for (int i = 0; i < cleatBeams.Length; i++)
                {
                    var beamPart = cleatBeams[i];
                    // Round and square tubes count as HSS. For those sections the plate at index 1
                    // is measured in a flipped frame.
                    bool isHSSSection = beamPart.CrossSection.CrossSectionType == CrossSectionType.RoundTube || beamPart.CrossSection.CrossSectionType == CrossSectionType.SquareTube;
                    ICircumscribedBox beamBox = beamPart.BoundingBoxInLcs;

                    IPlate assemblyPlate = null;
                    // The first of two beams, or a single beam, uses the connected member part
                    // when it is a plate and otherwise falls back to ConnectedPlate. The second of
                    // two beams uses ConnectedMember2Part. When the result is null, every plate of
                    // this beam is skipped.
                    if (cleatBeams.Length == 1 || (cleatBeams.Length == 2 && i == 0))
                        assemblyPlate = cleat.ConnectedMemberPart as IPlate ?? cleat.ConnectedPlate;
                    else if (cleatBeams.Length == 2 && i == 1)
                        assemblyPlate = cleat.ConnectedMember2Part as IPlate;

                    List<IPlate> plates;
                    if (beamPart.CrossSection.CrossSectionType == CrossSectionType.TriangleStiffenedI)
                    {
                        plates = new List<IPlate>()
                    {
                    beamPart.Plates.Values.First(),
                    beamPart.Plates.Values.Last(),
                    };
                    }
                    else
                    {
                        plates = beamPart.Plates.Values.ToList();
                    }

                    for (int j = 0; j < plates.Count; j++)
                    {
                        // Rows in plus feed the dimension drawn in the plate frame. Rows in minus
                        // feed the dimension whose frame is rotated a quarter turn about local Z.
                        IList<IList<IPoint3D>> plus = new List<IList<IPoint3D>>();
                        IList<IList<IPoint3D>> minus = new List<IList<IPoint3D>>();
                        IList<IPoint3D> gcsBoundaryPoint1 = new List<IPoint3D>();
                        IList<IPoint3D> gcsBoundaryPoint2 = new List<IPoint3D>();
                        IList<IPoint3D> gcsTopDimPoints = new List<IPoint3D>();
                        IList<IPoint3D> gcsBottomDimPoints = new List<IPoint3D>();
                        IList<IPoint3D> gcsSideDimPoints = new List<IPoint3D>();

                        var plate = plates[j];
                        IMatrix44 platePos;
                        if ((j == 0 && beamPart.CrossSection.CrossSectionType == CrossSectionType.TriangleStiffenedI) ||
                            (j == 1 && isHSSSection))
                        {
                            Matrix44 newMatrix = new Matrix44(plate.LCS);
                            newMatrix.Rotate(Math.PI, newMatrix.AxisX);
                            platePos = newMatrix;
                        }
                        else
                            platePos = plate.LCS;
                        // Every step below, including the normal test on
                        // assemblyPlate.CenterPlane, needs a non-null assembly plate.
                        if (assemblyPlate != null) // do not display assembly dimension for bolted members
                        {
                            List<IPoint3D> plateOriginalGeometryPoints = new List<IPoint3D>();
                            // The plate's current outline points become the collision points for
                            // both dimensions built from this plate.
                            GeomOperation.ConvertPolylineToPointList(plate.Geometry.Outline, plateOriginalGeometryPoints, false);
                            BoundingBox3D plateBox = new BoundingBox3D();
                            // plateBox collects the extent of the assembly plate's original
                            // outline in platePos local coordinates, with the segment end points
                            // transformed into the plate frame.
                            foreach (var seg in assemblyPlate.OriginalGeometry.Outline.Segments)
                            {
                                IPoint3D gcsStart = platePos.TransformToLCS(seg.StartPoint);
                                IPoint3D gcsEnd = platePos.TransformToLCS(seg.EndPoint);
                                plateBox.Inflate(gcsStart);
                                plateBox.Inflate(gcsEnd);
                            }
                            // LCS for dimensions
                            IMatrix44 dimLcs = new Matrix44(platePos);

                            // if shift is 0, do not draw zero dimensions
                            if (!isDimensionFromFirst && !Extension.IsZero(cleat.Shift))
                            {
                                // The box centre is taken at local z = 0 and returned to GCS. It
                                // is paired with the midpoint of the plate's last original outline
                                // segment, which gives the shift dimension. For example, a box
                                // with X from -0.05 to 0.15 gives midX 0.05.
                                double midX = (plateBox.MaximumValue.X + plateBox.MinimumValue.X) * 0.5;
                                double midY = (plateBox.MaximumValue.Y + plateBox.MinimumValue.Y) * 0.5;
                                ISegment3D plateSegment = plate.OriginalGeometry.Outline[plate.OriginalGeometry.Outline.Count - 1];
                                gcsTopDimPoints.Add(platePos.TransformToGCS(new Point3D(midX, midY, 0)));
                                IPoint3D middlePoint = new Point3D();
                                GeomOperation.GetPointOnSegment(plateSegment, 0.5, ref middlePoint);
                                gcsTopDimPoints.Add(middlePoint);
                                plus.Add(gcsTopDimPoints);
                            }

                            // first point is last point of begin of plates
                            gcsBottomDimPoints.Add(plate.OriginalGeometry.Outline[plate.OriginalGeometry.Outline.Count - 1].StartPoint);
                            // Together with the previous point, this starts the bottom row at the
                            // start points of the last and first outline segments, where the
                            // outline closes.
                            gcsBottomDimPoints.Add(plate.OriginalGeometry.Outline[0].StartPoint);

                            // add beam
                            if (assemblyPlate.Assembly is IConnectedBeam assemblyBeam)
                            {
                                // When the assembly plate belongs to a beam, the beam box extremes
                                // at local X = 0 are moved into the plate LCS, not into platePos.
                                // Their XY rectangle then adds four corners. Rect normalises the
                                // two points, so begin (0.3, 0.2) and end (0.1, -0.2) still give
                                // corners (0.1,-0.2), (0.1,0.2), (0.3,-0.2) and (0.3,0.2).
                                ICircumscribedBox assemblyPlateBox = assemblyBeam.BoundingBoxInLcs;
                                // assembly must not have rotation angle, then LCS are only shifted
                                IPoint3D assemblyLcsBegin = assemblyBeam.LCS.TransformToGCS(new Point3D(0, assemblyPlateBox.MinimumValue.Y, assemblyPlateBox.MinimumValue.Z));
                                IPoint3D assemblyLcsEnd = assemblyBeam.LCS.TransformToGCS(new Point3D(0, assemblyPlateBox.MaximumValue.Y, assemblyPlateBox.MaximumValue.Z));
                                IPoint3D begin = plate.LCS.TransformToLCS(assemblyLcsBegin);
                                IPoint3D end = plate.LCS.TransformToLCS(assemblyLcsEnd);
                                Rect r = new Rect(new Point(begin.X, begin.Y), new Point(end.X, end.Y));

                                // LCS end points are split into 4 corners
                                gcsBottomDimPoints.Add(plate.LCS.TransformToGCS(new Point3D(r.Left, r.Top, 0)));
                                gcsBottomDimPoints.Add(plate.LCS.TransformToGCS(new Point3D(r.Left, r.Bottom, 0)));
                                gcsBottomDimPoints.Add(plate.LCS.TransformToGCS(new Point3D(r.Right, r.Top, 0)));
                                gcsBottomDimPoints.Add(plate.LCS.TransformToGCS(new Point3D(r.Right, r.Bottom, 0)));
                            }
                            else
                            {
                                // position for next dimension line is calculated from geometry, draw selected dimension
                                gcsBottomDimPoints.Add(platePos.TransformToGCS(new Point3D(plateBox.MaximumValue.X, plateBox.MaximumValue.Y, 0.0)));
                                gcsBottomDimPoints.Add(platePos.TransformToGCS(new Point3D(plateBox.MinimumValue.X, plateBox.MinimumValue.Y, 0.0)));
                            }

                            // Both values stay null unless a grid with the cleat's operation id is
                            // found. In that case the side row and the bolt boundary row are left
                            // out.
                            IFastenerGrid boltGrid = null;
                            IFastening fastening = null;
                            // find holes on opened online contact holes
                            if ((cleat.ConnectionType == CleatConnectionType.FinPlateWeldMulti || cleat.ConnectionType == CleatConnectionType.BoltedMulti || cleat.ConnectionType == CleatConnectionType.FinPlateWeldMultiType2) ||
                               (cleat.ConnectionType == CleatConnectionType.Bolted || cleat.ConnectionType == CleatConnectionType.FinPlateWeld))
                            {
                                // A null grid collection, or a collection with no grid carrying
                                // the cleat's operation id, leaves boltGrid null.
                                boltGrid = model.GetFastenerGridsOnPlate(plate)?.FirstOrDefault(g => g.OperationId == cleat.OperationId);

                                // if 2 grids, they have different fasteners
                                if (boltGrid != null)
                                {
                                    // With two fastenings, the grid gets cleat.Fastening when its
                                    // Parameters equal it and Fastening2 otherwise. With one
                                    // fastening, Fastening is always used.
                                    if (cleat.Fastening2 != null)
                                        fastening = boltGrid.Parameters == cleat.Fastening ? cleat.Fastening : cleat.Fastening2;
                                    else
                                        fastening = cleat.Fastening;

                                    // holes are placed on opened bottom edge
                                    IList<IPoint3D> boltPoints;
                                    // The side row passes true to the FromBegin helper and false
                                    // to the WithoutBegin helper. The boundary row below passes
                                    // the opposite flags, so the two rows use opposite settings.
                                    if (isDimensionFromFirst)
                                        boltPoints = GetDimensionLinePointsFromBegin(true, boltGrid.LCS, fastening);
                                    else
                                        boltPoints = GetDimensionLinePointsWithoutBegin(false, boltGrid.LCS, fastening);
                                    // The bolt points are followed by the plate's closing corner,
                                    // and the whole row goes into plus ahead of the bottom row.
                                    gcsSideDimPoints.AddRange(boltPoints);

                                    // add last point on plate opened edge, split it for 2 points
                                    gcsSideDimPoints.Add(plate.OriginalGeometry.Outline[plate.OriginalGeometry.Outline.Count - 1].StartPoint);
                                    gcsSideDimPoints.Add(plate.OriginalGeometry.Outline[0].StartPoint);
                                    plus.Add(gcsSideDimPoints);
                                }
                            }
                            // Rows in plus are ordered as shift (optional), then bolt side row
                            // (optional), then the bottom row, which is always present.
                            plus.Add(gcsBottomDimPoints);

                            // Both cleat dimensions sit at 80e-3, that is 0.08 model units, from
                            // their points, on the non-opposite side.
                            var dim = new LinearDimension(plus);
                            dim.DimensionPosition = 80e-3;
                            dim.LCS = dimLcs;
                            dim.OppositeSide = false;
                            dim.CollisionPoints = plateOriginalGeometryPoints;
                            dimensions.Add(dim);

                            // The second dimension's frame is platePos turned π/2 about its own Z,
                            // so it measures across the direction used by the first dimension.
                            IMatrix44 transformMatrix = new Matrix44(platePos);
                            transformMatrix.Rotate(Math.PI / 2, transformMatrix.AxisZ);

                            // plate dimension
                            IPoint3D plateCoordinatesStartL = null;
                            // This comparison holds when platePos was left as plate.LCS. The
                            // flipped copy is a new Matrix44, so it takes the first segment's end
                            // point instead of its start.
                            if (plate.LCS == platePos) 
                            {
                                gcsBoundaryPoint1.Add(plate.OriginalGeometry.Outline[0].StartPoint);
                                plateCoordinatesStartL = platePos.TransformToLCS(plate.OriginalGeometry.Outline[0].StartPoint);
                            }
                            else
                            {
                                gcsBoundaryPoint1.Add(plate.OriginalGeometry.Outline[0].EndPoint);
                                plateCoordinatesStartL = platePos.TransformToLCS(plate.OriginalGeometry.Outline[0].EndPoint);
                            }

                            // The start point is pushed along local -Y by the beam box height for
                            // plates on the left or right surface and by the width for plates on
                            // the top or bottom. Any other plate uses the height. For example,
                            // local Y 0.02 with height 0.3 becomes -0.28.
                            if (beamBox.LeftSurface.AssociatedPlates.Contains(plate) || beamBox.RightSurface.AssociatedPlates.Contains(plate))
                            {
                                plateCoordinatesStartL.Y -= beamBox.Height;
                            }
                            else if (beamBox.BottomSurface.AssociatedPlates.Contains(plate) || beamBox.TopSurface.AssociatedPlates.Contains(plate))
                            {
                                plateCoordinatesStartL.Y -= beamBox.Width;
                            }
                            else
                                plateCoordinatesStartL.Y -= beamBox.Height;

                            IPoint3D plateStartY = platePos.TransformToGCS(plateCoordinatesStartL);
                            gcsBoundaryPoint1.Add(plateStartY);

                            // When the plate and assembly plate normals are parallel or
                            // antiparallel (|dot| = 1 within 1e-10), a third boundary point is
                            // added at cleat.Offset along local Y. Both CenterPlane values are
                            // cast to Plane3D here.
                            if (Math.Abs(System.Windows.Media.Media3D.Vector3D.DotProduct(((Plane3D)plate.CenterPlane).NormalVector, ((Plane3D)assemblyPlate.CenterPlane).NormalVector)).IsEqual(1.0, 1e-10)) // do not display assembly dimension for bolted members
                            {
                                IPoint3D plateMaxY = new Point3D(plateCoordinatesStartL);
                                plateMaxY.Y += cleat.Offset;
                                IPoint3D maxCoordinate = platePos.TransformToGCS(plateMaxY);
                                gcsBoundaryPoint1.Add(maxCoordinate);
                            }

                            // With a grid present, the bolt boundary row is the bolt points, then
                            // the outline corner (the end point in the flipped cases), then the
                            // shifted start. It is added to minus before the plain boundary row.
                            if (boltGrid != null)
                            {
                                IList<IPoint3D> pointDim;
                                if (isDimensionFromFirst)
                                    pointDim = GetDimensionLinePointsFromBegin(false, boltGrid.LCS, fastening);
                                else
                                    pointDim = GetDimensionLinePointsWithoutBegin(true, boltGrid.LCS, fastening);
                                gcsBoundaryPoint2.AddRange(pointDim);
                                if (((j == 0 && beamPart.CrossSection.CrossSectionType == CrossSectionType.TriangleStiffenedI) ||
                                    (j == 1 && isHSSSection)))
                                    gcsBoundaryPoint2.Add(plate.OriginalGeometry.Outline[0].EndPoint);
                                else
                                    gcsBoundaryPoint2.Add(plate.OriginalGeometry.Outline[0].StartPoint);

                                gcsBoundaryPoint2.Add(plateStartY);
                                minus.Add(gcsBoundaryPoint2);
                            }

                            // The plain boundary row is always added, so dim2 always has a row
                            // with at least two points.
                            minus.Add(gcsBoundaryPoint1);
                            var dim2 = new LinearDimension(minus);
                            dim2.DimensionPosition = 80e-3;
                            dim2.LCS = transformMatrix;
                            dim2.OppositeSide = false;
                            dim2.CollisionPoints = plateOriginalGeometryPoints;
                            dimensions.Add(dim2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add all dimensions into tthe scene3
        /// </summary>
        public void AddDimensions(IConnectionModel model, IEnumerable<int> operationIds, int openOperationId, List<ConnectionDimension> dimensions, NegativeVolumeDimensions negativeVolumes = null)
        {
            // Parts and the beam are looked up for each id, but only positive ids go on to
            // dispatch.
            foreach (var id in operationIds)
            {
                IEnumerable<IConnectionPart> plates = model.PartsByOperationId(id);
                IConnectedBeam beam = model.BeamByOperationId(id);

                // this operation id is in visual section so it is not negative
                if (id > 0)
                {
                    // if there is no ID in Parameters, algorithm crashed with assert
                    if (!model.Parameters.ContainsKey(id))
                        continue;
                    // Each test below is a separate if, not an else-if. A parameter that
                    // implements several interfaces gets dimensions from each matching routine, in
                    // this order.
                    object param = model.Parameters[id];

                    if (param is ITimberGussetPlateParam gussetPlateParam)
                    {
                        DrawDimensionLinesTimberGussetPlate(gussetPlateParam, beam, plates, model, dimensions);
                    }
                    if (param is ITimberConnectingPlateParam connectingPlateParam)
                    {
                        DrawDimensionLinesTimberConnectingPlate(connectingPlateParam, beam, plates, model, dimensions);
                    }

                    if (param is IStiffenerParam)
                    {
                        IStiffenerParam p = param as IStiffenerParam;
                        DrawDimensionLinesForStiffener(p, plates, dimensions);
                    }

                    if (param is ITonguePlateParam)
                    {
                        ITonguePlateParam p = param as ITonguePlateParam;
                        DrawDimensionLinesForTongue(p, plates, model, dimensions);
                    }

                    if (param is IGeneralPlateParam generalPlateParam)
                    {
                        AddGeneralPlateDimensions(generalPlateParam, plates, dimensions);
                    }

                    if (param is IColumnWidenerParam)
                    {
                        IColumnWidenerParam p = param as IColumnWidenerParam;
                        DrawDimensionLinesForWidener(p, plates, dimensions);
                    }
                    if (param is IRibParam)
                    {
                        IRibParam p = param as IRibParam;
                        DrawDimensionLinesForRib(p, plates, dimensions);
                    }
                    if (param is IEndPlateParam)
                    {
                        IEndPlateParam p = param as IEndPlateParam;
                        // IEndPlateParam and IPlate2PlateParam both reach the same end-plate
                        // routine. An object implementing both would be drawn twice.
                        DrawDimensionLinesForEndPlate(p, p.OperationId, plates, model, dimensions);
                    }
                    if (param is IPlate2PlateParam)
                    {
                        IPlate2PlateParam p = param as IPlate2PlateParam;
                        DrawDimensionLinesForEndPlate(p, p.OperationId, plates, model, dimensions);
                    }
                    if (param is IBeamSegmentStubParam)
                    {
                        IBeamSegmentStubParam p = param as IBeamSegmentStubParam;
                        DrawDimensionLinesForStub(p, plates, model, dimensions);
                    }
                    if (param is IEndPlateOnFlangesParam)
                    {
                        IEndPlateOnFlangesParam p = param as IEndPlateOnFlangesParam;
                        DrawDimensionLinesForEndPlateOnFlanges(p, plates, dimensions);
                    }
                    if (param is ISpliceParam)
                    {
                        ISpliceParam p = param as ISpliceParam;
                        DrawDimensionLinesForSplice(p, plates, model, dimensions);
                    }
                    if (param is IBasePlateParam)
                    {
                        IBasePlateParam p = param as IBasePlateParam;
                        DrawDimensionLinesBasePlate(p, plates, dimensions);
                    }

                    if (param is IGussetParam)
                    {
                        IGussetParam p = param as IGussetParam;
                        DrawDimensionLinesGusset(p, plates, model, dimensions);
                    }

                    if (param is IFinPlateParam)
                    {
                        IFinPlateParam p = param as IFinPlateParam;
                        DrawDimensionLinesFinPlate(p, plates, model, dimensions);
                    }

                    if (param is ICleatParam)
                    {
                        ICleatParam p = param as ICleatParam;
                        // The cleat routine finds its beams through the model and ignores the
                        // plates of this operation.
                        DrawDimensionLinesCleat(p, beam, model, dimensions);
                    }

                    if (param is IPlateOpeningParam)
                    {
                        IPlateOpeningParam p = param as IPlateOpeningParam;
                        DrawDimensionLinesOpening(p, plates, dimensions);
                    }

                    if (param is IConnectorGridParam)
                    {
                        IConnectorGridParam p = param as IConnectorGridParam;
                        DrawDimensionLinesBoltGrid(p, plates, model, dimensions);
                    }

                    if (param is IAddedMemberParam)
                    {
                        IAddedMemberParam param2 = param as IAddedMemberParam;
                        // Added members are matched against openOperationId, not against the loop
                        // id.
                        AddAddedMemberDimensions(model, param2, openOperationId, dimensions);
                    }

                    if (param is INegativeVolumeParam negativeParam && negativeVolumes != null)
                    {
                        // Negative volume parameters are drawn only through the optional delegate.
                        // When it is null they get no dimensions.
                        negativeVolumes(negativeParam, plates, dimensions);
                    }

                    if (param is ILateralTorsionalRestraintParam lateralRestraintParam)
                    {
                        DrawDimensionOfLateralTorsionalRestraints(lateralRestraintParam, model, dimensions);
                    }
                }
            }
        }

        /// <summary>
        /// Produces one three-point dimension along the beam's local X, from a start point to start
        /// + Len1 and then to start + Len2. All three points are lifted along the beam's local Z.
        /// </summary>
        public void AddAddedMemberDimensions(IConnectionModel model, IAddedMemberParam param, int openOperationId, List<ConnectionDimension> dimensions)
        {
            // The open operation matches the beam whose OperationId, minus the added-member offset, equals it.
            // With no match, nothing is added.
            IConnectedBeam plateAssociatedBeam = model.Beams.Values.FirstOrDefault(b => b.OperationId - ConnectedBeamTools.AddedMemberOperationIdOffset == openOperationId);
            if (plateAssociatedBeam != null)
            {
                // A NaN box length stops here, before any points are built.
                if (double.IsNaN(plateAssociatedBeam.BoundingBoxInLcs.Length))
                {
                    return;
                }
                // we need to create dimensions for an added memeber
                // we shift the dimensin line in Y direction by the beam's half height
                Rect bounding = plateAssociatedBeam.CrossSection.Bounds;
                // Rect.Bottom is Top + Height, so for a non-empty Rect the maximum is Bottom.
                // Bounds with Top -0.15 and Bottom 0.15 give 0.15.
                double beamHalfHeight = Math.Max(bounding.Top, bounding.Bottom);
                Vector3D yShift = plateAssociatedBeam.LCS.AxisZ * beamHalfHeight;

                double addedMemberLen1 = param.AddedMemberLen1;
                double addedMemberLen2 = param.AddedMemberLen2;
                IPoint3D beamCoordinates = null;
                // When Len2 is zero, the start is the end point of the first reference-line
                // segment. Otherwise it is the connection point moved back by Len1 along local X.
                if (Extension.IsZero(addedMemberLen2))
                {
                    beamCoordinates = new Point3D(plateAssociatedBeam.ReferenceLine[0].EndPoint);
                }
                else
                {
                    beamCoordinates = GeomOperation.Add(plateAssociatedBeam.ConnectionPoint, -(plateAssociatedBeam.LCS.AxisX * addedMemberLen1));
                }
                Point3D coord32 = new Point3D(beamCoordinates);
                IPoint3D transToPlane1 = plateAssociatedBeam.LCS.TransformToLCS(coord32);
                // Local X steps accumulate. A start at X 1.0 with Len1 0.2 and Len2 0.3 gives
                // points at 1.2 and 1.5. When Len2 is zero, the last two points coincide.
                transToPlane1.X += addedMemberLen1;
                Point3D p1Point1 = new Point3D(plateAssociatedBeam.LCS.TransformToGCS(transToPlane1));

                Point3D coord42 = new Point3D(p1Point1);
                IPoint3D transToPlane2 = plateAssociatedBeam.LCS.TransformToLCS(coord42);
                transToPlane2.X += addedMemberLen2;
                Point3D p2Point1 = new Point3D(plateAssociatedBeam.LCS.TransformToGCS(transToPlane2));

                // transforming and creation of dimension points
                IPoint3D point2 = GeomOperation.Add(beamCoordinates, yShift); // beam's dimension comes second as the dimension line is drawn closer to the beam
                IPoint3D point1 = GeomOperation.Add(p1Point1, yShift);
                IPoint3D point3 = GeomOperation.Add(p2Point1, yShift);

                Matrix44 transform = new Matrix44(plateAssociatedBeam.LCS);
                // A quarter turn about local X places the dimension plane across the beam's local
                // Z, the same axis along which the points were lifted.
                transform.Rotate(Math.PI / 2, transform.AxisX);

                // The start point comes first, followed by the Len1 and Len2 points in increasing
                // order.
                var dimensionPoints = new List<IPoint3D>() { point2, point1, point3 };
                LinearDimension dim = new LinearDimension(new List<IList<IPoint3D>>() { dimensionPoints });
                dim.DimensionPosition = 80e-3;
                dim.LCS = transform;
                dimensions.Add(dim);
            }
        }

        private void DrawDimensionLinesBoltGrid(IConnectorGridParam param, IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
        {
            // Timber fasteners and plate-based coordinate systems return here, before the concrete
            // anchor dimensions are drawn.
            if (param.FastenerType == Fastener.Timber || param.Fastening.CoordinateSystem == CoordinateSystemMethod.PlateBased)
            {
                // GCS shift is not supported, do not display dimension lines
                return;
            }

            IFastenerGrid boltGrid = null;

            // Only the first connected plate is used, both to find the grid and as the source of
            // collision points.
            IPlate firstConnectedPlate = param.ConnectedPlates.FirstOrDefault();
            if (firstConnectedPlate == null)
                return;

            // find holes on opened online contact holes
            var boltGridPlate = model.GetFastenerGridsOnPlate(firstConnectedPlate);

            if (boltGridPlate != null)
            {
                // The first grid carrying this operation id wins; any later matches are ignored.
                foreach (IFastenerGrid grid in boltGridPlate)
                {
                    if (grid.OperationId == param.OperationId)
                    {
                        boltGrid = grid;
                        break;
                    }
                }
            }
            if (boltGrid == null)
                return;

            List<IPoint3D> plateOriginalGeometryPoints = new List<IPoint3D>();
            GeomOperation.ConvertPolylineToPointList(firstConnectedPlate.Geometry.Outline, plateOriginalGeometryPoints, false);

            IList<IList<IPoint3D>> minus = new List<IList<IPoint3D>>();

            Matrix44 transformMatrix = new Matrix44(boltGrid.LCS);
            IList<IPoint3D> upperPointDim = GetDimensionLinePointsForAnchoringAroundPoint(false, transformMatrix, param.Fastening);
            // A row with fewer than two points is dropped. The dimension is still added even when
            // its row list stays empty.
            if (upperPointDim.Count > 1)
            {
                minus.Add(upperPointDim);
            }
            IList<IList<IPoint3D>> minus2 = new List<IList<IPoint3D>>();
            IList<IPoint3D> bottomPointDim = GetDimensionLinePointsForAnchoringAroundPoint(true, transformMatrix, param.Fastening);
            if (bottomPointDim.Count > 1)
            {
                minus2.Add(bottomPointDim);
            }

            // This dimension keeps the default DimensionPosition, unlike the bottom-row dimension,
            // which is set to 0.08.
            var dim2 = new LinearDimension(minus);
            dim2.LCS = transformMatrix;
            dim2.OppositeSide = false;
            dim2.CollisionPoints = plateOriginalGeometryPoints;
            dimensions.Add(dim2);

            // The bottom-row frame is a copy of the grid frame turned π/2 about Z, so the original
            // matrix given to dim2 is left unchanged.
            IMatrix44 transformMatrix2 = new Matrix44(transformMatrix);
            transformMatrix2.Rotate(Math.PI / 2, transformMatrix2.AxisZ);
            var dim = new LinearDimension(minus2);
            dim.DimensionPosition = 80e-3;
            dim.LCS = transformMatrix2;
            dim.OppositeSide = false;
            dim.CollisionPoints = plateOriginalGeometryPoints;
            dimensions.Add(dim);

            // draw concrete dimensions
            DrawConcreteDimensionsForFastenerAnchors(param, plates, dimensions);
        }
    }
}
