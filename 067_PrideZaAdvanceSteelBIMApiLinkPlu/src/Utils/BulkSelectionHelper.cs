/*
 * Collects Advance Steel model objects by handle and converts them into sorter items, then groups
 * those items into joints. Each plate, fold of a folded plate, beam, bolt or anchor pattern and
 * weld point becomes a Plate, Member, FastenerGrid or Weld item. FindJoints does the conversion
 * and sorting, and it can report merged joints through an optional callback. FindJointSelections
 * calls FindJoints and turns each joint into a location plus object ids of its real members and of
 * all its other parts. Before converting, FindJoints sets a static custom Item comparer, and
 * nothing here resets it afterwards; the remaining helpers build coordinate matrices and global
 * points, expand connection objects and describe objects that no joint took.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using CI.Geometry3D;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.Daemon.MergeStages;
using PrideZa.BIM;
using PrideZa.BIM.Common;
using PrideZa.BIM.Bcl;
using PrideZa.BimApiLink;
using Member = PrideZa.BIM.Common.Member;
using Plate = PrideZa.BIM.Common.Plate;
using Point3d = Autodesk.AdvanceSteel.Geometry.Point3d;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Utils
{
    public static class BulkSelectionHelper
    {
        internal static double tolerance = 1e-9; // ~0 => 1 nanometer, ASGeometry Point3d.isEqual(interval)

        /// <summary>
        /// Two items are equal when both are fake anchor lines with matching start and end points,
        /// or when both are other parts with the same ASId. An anchor line never equals a
        /// non-anchor item.
        /// </summary>
        private class ItemEqualityComparer : IEqualityComparer<Item>
        {
            public bool Equals(Item x, Item y)
            {
                // Check if both are AnchorPattern items
                var xIsAnchor = x.Parent is StraightBeam xBeam && xBeam.ProfName == FakeAnchorItem;
                var yIsAnchor = y.Parent is StraightBeam yBeam && yBeam.ProfName == FakeAnchorItem;

                // If one is anchor and other isn't, they're not equal
                if (xIsAnchor != yIsAnchor)
                {
                    return false;
                }

                // If both are anchors, compare their points
                if (xIsAnchor && yIsAnchor)
                {
                    var xStart = ((StraightBeam)x.Parent).GetPointAtStart();
                    var yStart = ((StraightBeam)y.Parent).GetPointAtStart();
                    var xEnd = ((StraightBeam)x.Parent).GetPointAtEnd();
                    var yEnd = ((StraightBeam)y.Parent).GetPointAtEnd();

                    // Start must match start and end must match end, so the same line stored in
                    // reverse direction does not compare equal.
                    return xStart.IsEqualTo(yStart) && xEnd.IsEqualTo(yEnd);

                }

                // Non-anchor case - compare ASId
                return ((FilerObject)x.Parent).ASId == ((FilerObject)y.Parent).ASId;

            }

            /// <summary>
            /// Built to agree with Equals: anchor lines hash from both endpoint hashes, and every
            /// other item hashes only by ASId.
            /// </summary>
            public int GetHashCode(Item obj)
            {
                // For anchors, combine hash codes of both points
                if (obj.Parent is StraightBeam anchorBeam && anchorBeam.ProfName == FakeAnchorItem)
                {
                    var startHash = anchorBeam.GetPointAtStart().GetHashCode();
                    var endHash = anchorBeam.GetPointAtEnd().GetHashCode();
                    // Start and end are weighted differently, so swapping them changes the hash.
                    // With startHash 1 and endHash 2 this gives (391 + 1) * 23 + 2 = 9018, and in
                    // the default unchecked context large values wrap instead of throwing.
                    return (17 * 23 + startHash) * 23 + endHash;
                }

                // For non-anchors, just use ASId
                return ((FilerObject)obj.Parent).ASId.GetHashCode();

            }
        }

        /// <summary>
        /// Profile name given to the synthetic StraightBeam built for an anchor pattern. The
        /// comparer and FindJointSelections recognise that fake line by this name.
        /// </summary>
        public const string FakeAnchorItem = "Anchor";

        /// <summary>
        /// Returns a composite sorter result.
        /// </summary>
        public static BIM.Common.SorterResult FindJoints(List<ObjectId> partsEnumerator, Action<string> report = null)
        {

            // One list per item kind; all four lists are handed together to SorterData after the
            // loop.
            List<Member> members = new List<Member>() { };
            List<Plate> plates = new List<Plate>();
            List<Weld> welds = new List<Weld>();
            List<FastenerGrid> fasteners = new List<FastenerGrid>();

            // Change the comparer for items
            Item.CustomComparer = new ItemEqualityComparer();

            foreach (var autoCadObject in partsEnumerator)
            {
                // Each id is resolved through its handle, and ids whose handle yields no object
                // are skipped.
                var h = FilerObject.GetFilerObjectByHandle(autoCadObject.Handle);
                if (h == null)
                    continue;

                // Object types with no case here fall out of the switch and are not passed to the
                // sorter.
                switch (h.Type())
                {
                    // Horizontal plates, verticals, contour plates
                    case FilerObject.eObjectType.kPlate: // Coded 300
                        Plate plate = GetPlateItem(h);
                        plates.Add(plate);
                        break;

                    // Each fold of a folded plate becomes its own Plate item with its own matrix,
                    // contour and thickness, so the sorter handles the folds as separate flat
                    // plates.
                    case FilerObject.eObjectType.kFoldingPlate:

                        FoldedPlate foldedPlate = (h as FoldedPlate);
                        var folds = foldedPlate.GetAllFolds();

                        foreach (PlateFold fold in folds)
                        {
                            Matrix44 foldMatrix44 = CreateMatrix(fold);

                            List<IPoint3D> foldPoints = GetContourPlatePoints(fold);

                            plates.Add(new Plate(fold, foldMatrix44, foldPoints, fold.Thickness));
                        }

                        break;

                    // https://knowledge.autodesk.com/support/advance-steel/learn-explore/caas/CloudHelp/cloudhelp/2022/ENU/ADVSTEEL-DeveloperGuide/files/GUID-FE510764-C926-4B3E-A6F4-E604F3F4326C-htm.html
                    case FilerObject.eObjectType.kMultiboltPattern:// Holes hierarchies 
                        // Inside this switch, continue moves on to the next id, which has the same
                        // effect as break because nothing follows the switch in the loop.
                        if (h is not ScrewBoltPattern multiboltPattern)
                            continue;

                        // Every bolt pattern kind is handled the same way: a matrix from the
                        // pattern's coordinate system, the bolt midpoints, and one FastenerGrid.
                        Matrix44 mtxMultibolts = CreateMatrix(multiboltPattern);
                        List<Point3D> mpsMultibolts = GetBoltPositions(multiboltPattern);
                        fasteners.Add(new FastenerGrid(multiboltPattern, mtxMultibolts, mpsMultibolts));
                        break;

                    case FilerObject.eObjectType.kFinitRectPattern:// Holes hierarchies  
                        if (h is not FinitRectScrewBoltPattern finitedPattern)
                            continue;

                        Matrix44 mtxFinited = CreateMatrix(finitedPattern);
                        List<Point3D> mpsFinited = GetBoltPositions(finitedPattern);
                        fasteners.Add(new FastenerGrid(finitedPattern, mtxFinited, mpsFinited));
                        break;

                    case FilerObject.eObjectType.kInfinitRectPattern:// Holes hierarchies  
                        if (h is not InfinitRectScrewBoltPattern infinitedPattern)
                            continue;

                        Matrix44 mtxInfinited = CreateMatrix(infinitedPattern);
                        List<Point3D> mpsInfinited = GetBoltPositions(infinitedPattern);
                        fasteners.Add(new FastenerGrid(infinitedPattern, mtxInfinited, mpsInfinited));
                        break;

                    case FilerObject.eObjectType.kInfinitMidRectPattern:// Holes hierarchies  
                        if (h is not InfinitMidScrewBoltPattern infinitedMidPattern)
                            continue;

                        Matrix44 mtxInfinitedMid = CreateMatrix(infinitedMidPattern);
                        List<Point3D> mpsInfinitedMid = GetBoltPositions(infinitedMidPattern);
                        fasteners.Add(new FastenerGrid(infinitedMidPattern, mtxInfinitedMid, mpsInfinitedMid));
                        break;

                    case FilerObject.eObjectType.kCirclePattern:// Holes hierarchies  
                        if (h is not CircleScrewBoltPattern circlePattern)
                            continue;

                        Matrix44 mtxCircle = CreateMatrix(circlePattern);
                        List<Point3D> mpsCircle = GetBoltPositions(circlePattern);
                        fasteners.Add(new FastenerGrid(circlePattern, mtxCircle, mpsCircle));
                        break;

                    // Single bolts are only checked against the base ScrewBoltPattern type.
                    case FilerObject.eObjectType.kSingleBoltPattern:// Holes hierarchies  
                        if (h is not ScrewBoltPattern singlePattern)
                            continue;

                        Matrix44 mtxSingle = CreateMatrix(singlePattern);
                        List<Point3D> mpsSingle = GetBoltPositions(singlePattern);
                        fasteners.Add(new FastenerGrid(singlePattern, mtxSingle, mpsSingle));
                        break;

                    // Besides its FastenerGrid, an anchor pattern gets a fake member laid along
                    // its support beam, so the sorter can group the anchors with that beam.
                    case FilerObject.eObjectType.kAnchorPattern:
                        if (h is not AnchorPattern anchorPattern)
                            break;

                        Matrix44 mtxAnchorPattern = CreateMatrix(anchorPattern);
                        List<Point3D> mpsAnchorPattern = GetBoltPositions(anchorPattern);
                        fasteners.Add(new FastenerGrid(anchorPattern, mtxAnchorPattern, mpsAnchorPattern));

                        // The first driver of the anchor's driving construction object is taken as
                        // the support beam. If this does not resolve to a Beam, the pattern is
                        // kept only as a fastener grid.
                        ObjectId supportBeamId = anchorPattern?.DrivingPassiveConstructionObject?.Drivers?.First();

                        if (FilerObject.GetFilerObjectByHandle(supportBeamId?.Handle) is not Beam supportBeam)
                            break;

                        var supportBeamItem = GetMemberItem(supportBeam);
                        var supportBeamLcs = supportBeamItem.LCS;

                        Point3d pointAtStart = supportBeam.GetPointAtStart();
                        Point3d pointAtEnd = supportBeam.GetPointAtEnd();

                        // Only the support-beam end nearer the pattern centre is kept, and the
                        // other end is recomputed from CenterPoint, the beam X axis and the full
                        // length. For example, if the start is nearer, CenterPoint is (500,0,0),
                        // the X axis is (1,0,0) and the length is 1000, the new end is (1500,0,0).
                        if (pointAtStart.DistanceTo(anchorPattern.CenterPoint) < pointAtEnd.DistanceTo(anchorPattern.CenterPoint))
                            pointAtEnd = supportBeam.CenterPoint +
                                new Vector3d(supportBeamLcs.AxisX.DirectionX, supportBeamLcs.AxisX.DirectionY, supportBeamLcs.AxisX.DirectionZ) * supportBeam.GetLength();
                        else
                            pointAtStart = supportBeam.CenterPoint +
                                new Vector3d(supportBeamLcs.AxisX.DirectionX, supportBeamLcs.AxisX.DirectionY, supportBeamLcs.AxisX.DirectionZ) * supportBeam.GetLength();


                        // The fake member takes the support beam's LCS and cross-section bounds,
                        // and its orientation vector is the support beam's Z axis.
                        Member memberAnchorPattern = new Member(
                            new StraightBeam(FakeAnchorItem, pointAtStart, pointAtEnd, new Vector3d(supportBeamItem.LCS.AxisZ.DirectionX, supportBeamItem.LCS.AxisZ.DirectionY, supportBeamItem.LCS.AxisZ.DirectionZ)),
                            supportBeamItem.LCS,
                            new Point3D(pointAtStart.x, pointAtStart.y, pointAtStart.z),
                            new Point3D(pointAtEnd.x, pointAtEnd.y, pointAtEnd.z),
                            supportBeamItem.CrossSectionBounds);
                        members.Add(memberAnchorPattern);
                        break;

                    // Welds
                    case FilerObject.eObjectType.kWeldPoint:
                        if (h is not WeldPoint weldPoint)
                            break;

                        // Connected objects are taken at the weld's assembly location. Only plates
                        // and beams among them are converted into items.
                        weldPoint.GetConnectedObjects(out IEnumerable<ObjectId> connectedObjects, weldPoint.AssemblyLocation);
                        List<Item> connectedParts = new List<Item>();
                        foreach (ObjectId connectedObjid in connectedObjects)
                        {
                            // Connected objects can be either members or plates.
                            var connectedObject = DatabaseManager.Open(connectedObjid);

                            if (connectedObject.IsKindOf(FilerObject.eObjectType.kPlate) ||
                                connectedObject.IsKindOf(FilerObject.eObjectType.kBeam))
                            {
                                // The Plate cast is tried first and the Beam cast second; an
                                // object that is neither is dropped.
                                var actPlate = connectedObject as Autodesk.AdvanceSteel.Modelling.Plate;
                                if (actPlate != null)
                                    connectedParts.Add(GetPlateItem(actPlate));
                                else
                                {
                                    var actBeam = connectedObject as Beam;

                                    if (actBeam != null)
                                        connectedParts.Add(GetMemberItem(actBeam));
                                }
                            }
                        }

                        // A weld needs two parts. Only the first two connected parts are used, and
                        // a weld point with fewer than two is not passed to the sorter.
                        if (connectedParts.Count > 1)
                        {
                            Weld weld = new Weld(weldPoint, connectedParts[0], connectedParts[1]);
                            welds.Add(weld);
                        }
                        break;

                    // Poly beams and straight beams both become Members through GetMemberItem.
                    case FilerObject.eObjectType.kPolyBeam: // 203
                    case FilerObject.eObjectType.kStraightBeam: // 218
                        if (h is not Beam beam)
                            break;

                        Member memberItem = GetMemberItem(beam);
                        members.Add(memberItem);
                        break;
                }
            }

            var sorterData = new SorterData
            {
                Members = members, Plates = plates, Welds = welds, Fasteners = fasteners
            };

            var itemsSorter = new ItemsSorter();
            // The sort runs with the settings returned by JointSorterSettings.Create.
            var sorterSettings = JointSorterSettings.Create();
            SorterResult sorterResult = itemsSorter.Sort(sorterData, sorterSettings);

            // Without a callback this loop does nothing. Otherwise each merged joint is described,
            // naming every item as "plate <handle>" if it is a Plate item and "member <handle>" if
            // not.
            foreach (var mergedJoint in sorterResult.MergedJoints)
            {
                if (report is null)
                    continue;

                var jointMergingReport = mergedJoint.Describe(item =>
                $"{(item is BIM.Common.Plate ? $"plate {(item.Parent as FilerObject)?.Handle}" : $"member {(item.Parent as FilerObject)?.Handle}")}");
                report.Invoke(jointMergingReport);
            }

            return sorterResult;
        }

        /// <summary>
        /// Returns of items which are selection of grouped joints creation or refreshing.
        /// </summary>
        public static List<(Point3d location, List<ObjectId> members, List<ObjectId> stiffeningPlates)> FindJointSelections(List<ObjectId> partsEnumerator, Action<string> report = null)
        {
            List<(Point3d location, List<ObjectId> members, List<ObjectId> stiffeningPlates)> items = new List<(Point3d location, List<ObjectId> members, List<ObjectId> stiffeningPlates)>() { };

            // The report callback is passed on, so merged joints are reported before the
            // selections are built.
            var joints = FindJoints(partsEnumerator, report).Joints;
            foreach (Joint joint in joints)
            {
                List<ObjectId> members = new List<ObjectId>();
                List<ObjectId> plates = new List<ObjectId>();

                // Fake anchor lines are left out, so only real model beams are returned as
                // members.
                foreach (Member item in joint.Members)
                {
                    if (item.Parent is not FilerObject obj)
                        continue;

                    // Skiping fake anchor bolt line
                    if (obj is StraightBeam asStraightBeam && asStraightBeam.ProfName == FakeAnchorItem)
                        continue;

                    members.Add(obj.GetObjectId());
                }

                // A joint with no real member is not returned, for example one made only of plates
                // and a fake anchor line.
                if (members.Count == 0)
                    continue;

                // The second list collects every non-main part: plates, stiffening members, bolt
                // and anchor patterns, and weld points.
                foreach (BIM.Common.Plate item in joint.Plates)
                {
                    if (item.Parent is not FilerObject obj)
                        continue;

                    plates.Add(obj.GetObjectId());
                }

                foreach (Member item in joint.StiffeningMembers)
                {
                    if (item.Parent is not FilerObject obj)
                        continue;

                    plates.Add(obj.GetObjectId());
                }

                foreach (BIM.Common.FastenerGrid item in joint.Fasteners)
                {
                    if (item.Parent is not FilerObject obj)
                        continue;

                    plates.Add(obj.GetObjectId());
                }

                foreach (BIM.Common.Weld item in joint.Welds)
                {
                    if (item.Parent is not FilerObject obj)
                        continue;

                    plates.Add(obj.GetObjectId());
                }

                // The joint location is converted back to an Advance Steel Point3d for the caller.
                items.Add((new Point3d(joint.Location.X, joint.Location.Y, joint.Location.Z), members, plates));
            }
            return items;
        }

        /// <summary>
        /// Expands a connection into the objects it produced. Null gives an empty sequence, and a
        /// user-defined connection gives, for each driven object, its created objects if it is an
        /// auto construction object or else the object itself. An auto construction object on its
        /// own gives its created objects, and any other object is returned alone.
        /// </summary>
        public static IEnumerable<FilerObject> GetCreatedObjects(FilerObject connectionObject)
        {
            if (connectionObject is null)
            {
                return Enumerable.Empty<FilerObject>();
            }
            if (connectionObject is UserDefinedConnectionInstance userConnection)
            {
                // Example: if the drivens are A, an auto construction object that created X and Y,
                // and B, a plain beam, the result is X, Y, B.
                return GetDrivenObjects(userConnection)
                    .SelectMany(driven => (driven is UserAutoConstructionObject userCAO) ? userCAO.CreatedObjects : new FilerObject[] { driven });
            }
            else if (connectionObject is UserAutoConstructionObject userAutoConstraction)
            {
                return userAutoConstraction.CreatedObjects;
            }
            return new FilerObject[] { connectionObject };
        }

        public static IEnumerable<FilerObject> GetDrivenObjects(UserDefinedConnectionInstance userConnection)
        {
            // Handles that resolve to null are dropped. The query is lazy, so objects are looked
            // up only when the result is enumerated.
            return userConnection.Drivens.Select(driven => FilerObject.GetFilerObjectByHandle(driven.Handle))
                .Where(driven => driven != null);
        }

        public static List<string> GetObjectsNoJointTook(IEnumerable<ObjectId> objects, IEnumerable<ObjectId> taken)
        {
            // A set difference on handle strings that keeps the order and duplicates of objects.
            // Handles [1A, 2B, 1A] with taken [2B] give [1A, 1A].
            HashSet<string> takenHandles = new HashSet<string>(taken.Select(id => id.Handle));
            return objects.Select(id => id.Handle).Where(handle => !takenHandles.Contains(handle)).ToList();
        }

        public static string DescribeObjectsNoJointTook(List<string> handles, Func<string, string> typeOf)
        {
            // Groups are listed in the order their first handle appears. Handles A1, B2, C3 typed
            // beam, plate, beam give "No joint took 3 Advance Steel objects: beam A1, C3; plate
            // B2".
            var descriptions = handles.GroupBy(handle => typeOf(handle)).Select(group => group.Key + " " + string.Join(", ", group));
            return $"No joint took {handles.Count} Advance Steel objects: {string.Join("; ", descriptions)}";
        }

        /// <summary>
        /// Returns a list of points (X, Y, Z) for a given contour plate.
        /// http://help.autodesk.com/view/ADVSTL/2022/ENU/?guid=GUID-450C8E5B-30B0-4349-AB2A-6B4067D16E9E
        /// </summary>
        /// <param name="contourPlate"> The given contour plate.</param>
        /// <returns> A list of points defining the contour of the given contour plate.</returns>
        private static List<IPoint3D> GetContourPlatePoints(Autodesk.AdvanceSteel.Modelling.Plate contourPlate)
        {
            Matrix3d cs = contourPlate.CS;
            // The contour is read in the plate's own coordinate system, so its points are local
            // until they are transformed below.
            Polyline3d contour = contourPlate.GetOuterContour(cs, true, true);
            Point3d[] points;

            // A circular contour is approximated by 24 points, one every 15 degrees, in the plane
            // z = 0. With i = 6 the angle is 90 degrees, giving (cx, cy + r, 0).
            if (contour.IsCircle)
            {
                // 24-vertex representation of the circular contour.
                VertexInfo vertexInfo = contour.VertexInformation[0];
                Point3d centerPoint = vertexInfo.Center;
                double radius = vertexInfo.Radius;
                points = new Point3d[24];
                for (int i = 0; i < 24; i++)
                {
                    double angle = 15.0 * i / 180.0 * Math.PI;
                    double localX = radius * Math.Cos(angle);
                    double localY = radius * Math.Sin(angle);
                    Point3d loocalPoint = new Point3d(localX + centerPoint.x, localY + centerPoint.y, 0.0);
                    points[i] = loocalPoint;
                }
            }
            else
            {
                // Non-circular contours use their vertices unchanged.
                points = contour.Vertices;
            }

            List<IPoint3D> ipoints = new List<IPoint3D>();

            // Local points are moved to global coordinates with the plate matrix, which already
            // includes the portioning offset of the plate origin.
            var toGlobal = CreateMatrix(contourPlate);
            foreach (var point in points)
            {
                var p3d = new CI.Geometry3D.Point3D(point.x, point.y, point.z);
                var ip3DGlobal = toGlobal.TransformToGCS(p3d);
                ipoints.Add(ip3DGlobal);
            }

            return ipoints;
        }

        private static List<CI.Geometry3D.Point3D> GetBoltPositions(ScrewBoltPattern boltGroup)
        {
            // Bolt midpoints are copied one by one into the sorter's point type, keeping the order
            // GetMidpoints returns.
            boltGroup.GetMidpoints(out var ms);
            List<CI.Geometry3D.Point3D> positions = new List<CI.Geometry3D.Point3D>();
            foreach (var p in ms)
            {
                positions.Add(new CI.Geometry3D.Point3D() { X = p.x, Y = p.y, Z = p.z });
            }

            return positions;
        }

        /// <summary>
        /// Callers pass only objects of kind kPlate. Any other object gives null from the as cast.
        /// </summary>
        private static Plate GetPlateItem(FilerObject obj)
        {
            var plate = obj as Autodesk.AdvanceSteel.Modelling.Plate;
            Matrix44 plateLCS = CreateMatrix(plate);
            List<IPoint3D> contourPoints = GetContourPlatePoints(plate);
            return new Plate(plate, plateLCS, contourPoints, plate.Thickness);
        }

        private static Member GetMemberItem(Beam beam)
        {
            CI.Geometry3D.Matrix44 lcs = CreateMatrix(beam);
            var pointAtStart = beam.GetPointAtStart();
            var pointAtEnd = beam.GetPointAtEnd();
            CI.Geometry3D.Point3D start = new CI.Geometry3D.Point3D(pointAtStart.x, pointAtStart.y, pointAtStart.z);
            CI.Geometry3D.Point3D end = new CI.Geometry3D.Point3D(pointAtEnd.x, pointAtEnd.y, pointAtEnd.z);

            ProfileType profileType = ProfilesManager.GetProfileType(new ProfileName(beam.ProfName));
            var profName = profileType.RunName;
            var profileCsData = profileType.GetGeometricalData(ProfileType.eCommonData.kProfCS);
            var profileCsFlagData = profileType.GetGeometricalData(ProfileType.eCommonData.kProfilecsFlg);
            // The profile's geometric extents give the min and max corners of the cross-section.
            // Only x and y are used, so min (-50,-100) and max (50,100) produce bounds spanning
            // those corners.
            profileType.GetGeomExtents(out var minVector, out var maxVector);
            SectionBounds sectionBounds = SectionBounds.FromCorners(minVector.x, minVector.y, maxVector.x, maxVector.y);

            // The member keeps the beam as its parent, so the comparer and the selection code can
            // reach the beam's ASId and object id.
            return new Member(beam, lcs, start, end, sectionBounds);
        }

        /// <summary>
        /// Plate matrix: the origin is shifted along the normal by PortionedOrigin, based on
        /// portioning, top side and thickness, so it can differ from the raw CS point. The X and Y
        /// axes are normalised.
        /// </summary>
        private static CI.Geometry3D.Matrix44 CreateMatrix(Autodesk.AdvanceSteel.Modelling.Plate part)
        {
            part.CS.GetCoordSystem(out Point3d PointAt, out Vector3d dirX, out Vector3d dirY, out Vector3d dirZ);
            var origin = new CI.Geometry3D.Point3D(PointAt.x, PointAt.y, PointAt.z);

            IPoint3D sp3 = PlateGeometry.PortionedOrigin(origin, new CI.Geometry3D.Vector3D(dirZ.x, dirZ.y, dirZ.z), part.Portioning, part.TopIsZPositive, part.Thickness);
            CI.Geometry3D.Vector3D axisX = new CI.Geometry3D.Vector3D(dirX.x, dirX.y, dirX.z).Normalize;
            CI.Geometry3D.Vector3D axisY = new CI.Geometry3D.Vector3D(dirY.x, dirY.y, dirY.z).Normalize;

            return new CI.Geometry3D.Matrix44(sp3, axisX, axisY);
        }

        /// <summary>
        /// Used for bolt and anchor patterns: the origin is the CS point unchanged, and only the
        /// normalised X and Y axes are passed.
        /// </summary>
        private static CI.Geometry3D.Matrix44 CreateMatrix(ActiveConstructionElement part)
        {
            part.CS.GetCoordSystem(out Point3d PointAt, out Vector3d dirX, out Vector3d dirY, out Vector3d dirZ);
            var origin = new CI.Geometry3D.Point3D(PointAt.x, PointAt.y, PointAt.z);

            CI.Geometry3D.Vector3D axisX = new CI.Geometry3D.Vector3D(dirX.x, dirX.y, dirX.z);
            axisX = axisX.Normalize;

            CI.Geometry3D.Vector3D axisY = new CI.Geometry3D.Vector3D(dirY.x, dirY.y, dirY.z);
            axisY = axisY.Normalize;

            return new CI.Geometry3D.Matrix44(origin, axisX, axisY);

        }

        /// <summary>
        /// Beam matrix: Y is derived from Z and X with the vector * operator and normalised, then
        /// all three axes are passed explicitly.
        /// </summary>
        private static CI.Geometry3D.Matrix44 CreateMatrix(Beam part)
        {
            part.CS.GetCoordSystem(out Point3d PointAt, out Vector3d dirX, out Vector3d dirY, out Vector3d dirZ);
            var origin = new CI.Geometry3D.Point3D(PointAt.x, PointAt.y, PointAt.z);

            CI.Geometry3D.Vector3D axisX = new CI.Geometry3D.Vector3D(dirX.x, dirX.y, dirX.z).Normalize;
            CI.Geometry3D.Vector3D axisZ = new CI.Geometry3D.Vector3D(dirZ.x, dirZ.y, dirZ.z).Normalize;

            CI.Geometry3D.Vector3D axisY = axisZ * axisX;
            axisY = axisY.Normalize;

            return new CI.Geometry3D.Matrix44(origin, axisX, axisY, axisZ);
        }

        /// <summary>
        /// Midpoint of two corners, taken per axis. For min (0,0,0) and max (10,20,30) the result
        /// is (5,10,15).
        /// </summary>
        private static Point3d CalculateCenterPoint(Point3d min, Point3d max)
        {
            var xCenter = min.x + ((max.x - min.x) / 2);
            var yCenter = min.y + ((max.y - min.y) / 2);
            var zCenter = min.z + ((max.z - min.z) / 2);

            return new Point3d(xCenter, yCenter, zCenter);
        }
    }
}
