using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.CrossSections.Shapes;
using g3d = PrideZa.DataModel.Common.Geometry3D.Geometry3DMath;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Materials.Welding;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Common.Enums;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;
using MemberSegment = PrideZa.DataModel.Source.Physical.Entities.MemberSegment;
using Plate = PrideZa.DataModel.Source.Physical.Entities.Plate;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common
{
    /// <summary>
    /// Shared helpers for converting connection operations to their geometric counterparts.
    /// </summary>
    internal static class OperationConverterHelpers
    {
        /// Tolerance for a weld point resting on a member or plate, in metres.
        private const double OnLineTolerance = 0.003;

        /// cos(5°) — the tolerance used to test whether two directions are parallel.
        internal const double Cos5Degrees = 0.99619469809174553212490351975346;

        /// Slack for a plate mid-plane lying on a member end or a cut plane.
        private const double MidPlaneTieTolerance = 1e-06;

        /// <summary>Which part of a member section a bolt passes through.</summary>
        private enum BoltThrough
        {
            // Neither the web nor the flanges.
            Neither,
            // Through the web.
            Web,
            // Through the flanges.
            Flange
        }

        /// <summary>
        /// Which of two plates joined by a weld is the edge that rests on the other's surface.
        /// </summary>
        internal enum PlatePlateWeldOrder
        {
            /// <summary>Neither plate is clearly the edge.</summary>
            Inconclusive,
            /// <summary><c>Part0</c> is the edge and lies on <c>Part1</c>'s surface.</summary>
            Part0IsEdge,
            /// <summary><c>Part1</c> is the edge and lies on <c>Part0</c>'s surface.</summary>
            Part1IsEdge
        }

        /// <summary>
        /// A member's first section: its decomposed plates, its rotated LCS, the origin it is projected
        /// about and the offset of the section centroid from that origin.
        /// </summary>
        internal sealed record MemberSectionFrame(IReadOnlyList<CrossSectionPlate> Plates, LocalCoordinateSystem Lcs, PrideZa.DataModel.Common.Geometry3D.Point3D Origin, (double Y, double Z) CentroidOffset)
        {
            /// <summary>Project to the cross section centred at its centroid.</summary>
            internal (double Y, double Z) ProjectAboutCentroid(PrideZa.DataModel.Common.Geometry3D.Point3D point)
            {
                // The same projection, shifted so the section centroid sits at (0, 0).
                var (y, z) = Project(point);
                return (y - CentroidOffset.Y, z - CentroidOffset.Z);
            }

            /// <summary>
            /// Whether the plates form a closed loop: every centreline end lies near an end of another plate.
            /// </summary>
            internal bool IsClosedLoop
            {
                get
                {
                    // Ends are matched in the section's 2D plane within four times the thickest
                    // plate; a 10 mm thickest plate allows 40 mm.
                    double reach = 4.0 * Plates.Max(p => p.Thickness);
                    var ends = Plates.SelectMany(p => new[]
                    {
                        (plate: p, end: p.CenterLine.StartPoint), (plate: p, end: p.CenterLine.EndPoint) }).ToList();
                    // Every end of every plate needs a partner end on a different plate. Fewer
                    // than three plates never count as a loop.
                    return Plates.Count >= 3 && ends.All(a => ends.Any(
                        b => !ReferenceEquals(a.plate, b.plate) &&
                            Math.Sqrt(Math.Pow(a.end.X - b.end.X, 2) + Math.Pow(a.end.Y - b.end.Y, 2)) <= reach));
                }
            }

            /// <summary>
            /// The component along the member's x axis is dropped, leaving section coordinates
            /// about Origin.
            /// </summary>
            internal (double Y, double Z) Project(PrideZa.DataModel.Common.Geometry3D.Point3D point)
            {
                double dx = point.X - Origin.X, dy = point.Y - Origin.Y, dz = point.Z - Origin.Z;
                return (dx * Lcs.YAxis.X + dy * Lcs.YAxis.Y + dz * Lcs.YAxis.Z,
                    dx * Lcs.ZAxis.X + dy * Lcs.ZAxis.Y + dz * Lcs.ZAxis.Z);
            }
        }

        /// <summary>
        /// Shared decomposer for the fastener plate-index helpers; the weld helpers take their
        /// factory as a parameter instead.
        /// </summary>
        private static readonly ISourceCrossSectionGeometryFactory PlateDecomposer = new SourceCrossSectionGeometryFactory();
        /// <summary>
        /// Converts the connected parts of a connection operation into a list of <see cref="TargetBase"/> objects.
        /// <para>
        /// Each part is imported through the converter context.  When a <paramref name="memberGeometricEntities"/>
        /// map is supplied the lookup is performed first so that a member that has already been converted is
        /// reused instead of being converted a second time.
        /// </para>
        /// </summary>
        /// <param name="ctx">The converter context used to import and convert source entities.</param>
        /// <param name="connectedParts">The connected-part entities of the operation (e.g. InnerPart, RibpPlate).</param>
        /// <param name="memberGeometricEntities">
        /// Optional map from source member GUID to its already-converted geometric entity.
        /// When null, every part is imported directly from the model.
        /// </param>
        internal static EntityList<TargetBase> ConvertConnectedPartsToTargets(
            IConverterContext<Entity, Entity> ctx,
            EntityList<Entity> connectedParts,
            IReadOnlyDictionary<Guid, Entity>? memberGeometricEntities = null)
        {
            var targets = new List<TargetBase>();
            // Only connected members advance this counter. Their plate indices 0, 1, 2… therefore
            // follow their order among connected members, skipping other parts.
            int fastenerIndex = 0;

            foreach (var connectedPart in connectedParts)
            {
                Entity geometricEntity;
                // A member already converted is taken from the map so it is not imported a second
                // time. Any other part, or a member missing from the map, is imported through the
                // context.
                if (connectedPart is Member sourceMember &&
                    memberGeometricEntities != null &&
                    memberGeometricEntities.TryGetValue(sourceMember.Id, out var existingEntity))
                {
                    geometricEntity = existingEntity;
                }
                else
                {
                    geometricEntity = ctx.Import<Entity>(connectedPart, null);
                }

                TargetBase? target;
                if (geometricEntity is ConnectedMember)
                {
                    // Connected members take their order among the connected members as plate index.
                    target = CreateFastenerTarget(geometricEntity, fastenerIndex++);
                }
                else if (geometricEntity is StiffeningMemberOperation stiffeningOp)
                {
                    // Here a stiffening member always targets plate 0.
                    target = new StiffeningMemberPlateTarget { Operation = stiffeningOp, PlateIndex = 0 };
                }
                else
                {
                    target = CreateTarget(geometricEntity);
                }

                // Entities with no target kind are dropped.
                if (target != null)
                    targets.Add(target);
            }

            return EntityList.CreateRange(targets);
        }

        /// <summary>
        /// Same as <see cref="ConvertConnectedPartsToTargets"/>, but derives each member's
        /// <c>PlateIndex</c> from the <paramref name="fastenerLcs"/> direction: the first member
        /// is treated as the main member, later ones as added members.
        /// </summary>
        internal static EntityList<TargetBase> ConvertConnectedPartsToTargetsWithLcs(
            IConverterContext<Entity, Entity> ctx,
            EntityList<Entity> connectedParts,
            LocalCoordinateSystem fastenerLcs,
            IReadOnlyDictionary<Guid, Entity>? memberGeometricEntities = null)
        {
            var targets = new List<TargetBase>();
            int fastenerIndex = 0;
            // The first member-like part becomes the main member. Any non-null entity reaching the
            // last branch also claims that role, so connected members after it follow the
            // added-member rule.
            bool seenMainMember = false;

            foreach (var connectedPart in connectedParts)
            {
                var sourceMember = connectedPart as Member;
                Entity? geometricEntity;
                if (sourceMember != null &&
                    memberGeometricEntities != null &&
                    memberGeometricEntities.TryGetValue(sourceMember.Id, out var existingEntity))
                {
                    geometricEntity = existingEntity;
                }
                else
                {
                    geometricEntity = ctx.Import<Entity>(connectedPart, null);
                }

                TargetBase? target;
                if (geometricEntity is ConnectedMember)
                {
                    int plateIndex;
                    if (!seenMainMember)
                    {
                        // A connected member whose source part is not a Member passes null here.
                        // The helper then finds no segment and returns the fallback, its order
                        // among connected members.
                        plateIndex = ComputeMainMemberPlateIndex(sourceMember!, fastenerLcs, fastenerIndex);
                        seenMainMember = true;
                    }
                    else
                    {
                        plateIndex = ComputeAddedMemberParallelPlateIndex(sourceMember!, fastenerLcs);
                    }

                    // The counter advances for every connected member but is used only as the main
                    // member's fallback.
                    fastenerIndex++;
                    target = CreateFastenerTarget(geometricEntity, plateIndex);
                }
                else if (geometricEntity is StiffeningMemberOperation stiffeningOp)
                {
                    // A stiffening member that comes first gets the stiffening rule; a later one
                    // gets the added-member rule. Either way it settles the main-member role.
                    int plateIndex = seenMainMember
                        ? ComputeAddedMemberParallelPlateIndex(sourceMember!, fastenerLcs)
                        : ComputeStiffeningMemberPlateIndex(sourceMember!, fastenerLcs);
                    target = new StiffeningMemberPlateTarget { Operation = stiffeningOp, PlateIndex = plateIndex };
                    seenMainMember = true;
                }
                else if (geometricEntity == null)
                {
                    // A part that imports to null is skipped and does not claim the main-member
                    // role.
                    continue;
                }
                else
                {
                    if (!seenMainMember)
                    {
                        seenMainMember = true;
                    }
                    target = CreateTarget(geometricEntity);
                }

                if (target != null)
                    targets.Add(target);
            }

            return EntityList.CreateRange(targets);
        }

        /// <summary>
        /// Index of the main member's plate a fastener passes through, judged on the member's first segment.
        /// A bolt through the flanges picks a flange plate by the side of the segment's insertion line the
        /// fastener lies on; a bolt through the web picks the web plate.
        /// Falls back to <paramref name="fallbackIndex"/> when the member has no segment or the bolt
        /// passes through neither.
        /// </summary>
        internal static int ComputeMainMemberPlateIndex(Member sourceMember, LocalCoordinateSystem fastenerLcs, int fallbackIndex)
        {
            var firstSegment = sourceMember?.MemberSegments?.FirstOrDefault();
            if (firstSegment == null) return fallbackIndex;

            // The bolt direction is tested against the section as turned by RotationLcs, not
            // against the bare segment frame.
            var memberLcs = ApplyRotationRx(firstSegment.Lcs, sourceMember!.RotationLcs);
            var bolt = BoltDirection(memberLcs, fastenerLcs);

            if (bolt == BoltThrough.Flange)
            {
                var startPt = firstSegment.Segment.StartPoint;
                // Signed offset of the fastener origin from the segment start along the member's z
                // axis, less the z eccentricity. Example: an origin 0.15 m along z with a 0.05 m
                // eccentricity gives 0.10, so the fastener is above.
                double aboveDecomp = (fastenerLcs.Origin.X - startPt.X) * memberLcs.ZAxis.X
                    + (fastenerLcs.Origin.Y - startPt.Y) * memberLcs.ZAxis.Y
                    + (fastenerLcs.Origin.Z - startPt.Z) * memberLcs.ZAxis.Z
                    - EccentricityAlongZ(firstSegment, memberLcs);
                // A fastener exactly on the line counts as above.
                bool aboveMidline = aboveDecomp >= 0;
                int? decomposed = DecomposedFlangePlateIndex(firstSegment, aboveMidline);
                if (decomposed.HasValue) return decomposed.Value;
                // A section that is not decomposed takes 1 above the line and 0 below.
                return aboveMidline ? 1 : 0;
            }
            if (bolt == BoltThrough.Web)
            {
                int? decomposed = DecomposedWebPlateIndex(firstSegment);
                // 2 is the web index when the section is not decomposed.
                return decomposed ?? 2;
            }

            return fallbackIndex;
        }

        /// <summary>The web plate of a single cross-section, or <c>null</c> when it cannot be decomposed.</summary>
        private static int? DecomposedWebPlateIndex(MemberSegment segment)
            => DecomposedPlateIndex(segment, CrossSectionPlateType.Web);

        /// <summary>
        /// The top flange, when <paramref name="topSide"/> is asked for of a doubly symmetric I; otherwise
        /// the bottom flange.
        /// </summary>
        private static int? DecomposedFlangePlateIndex(MemberSegment segment, bool topSide)
            => DecomposedPlateIndex(
                segment,
                topSide && IsDoubleSymmetricISection(segment) ? CrossSectionPlateType.Top : CrossSectionPlateType.Bottom);

        // Rolled I and angle sections take the fastener's plate index from their decomposed plates.
        private static bool UsesDecomposedFastenerIndex(MemberSegment segment)
        {
            Shape shape = SourceCrossSectionShape.Drawable((segment.StartCrossSection as SingleMaterialCrossSection)?.Shape);
            bool usesDecomposedFastenerIndex = shape is SteelRolledI or SteelRolledAngle;

            return usesDecomposedFastenerIndex;
        }

        /// <summary>Decompose a shape, and answer the plate index of the first plate of the asked-for type.</summary>
        private static int? DecomposedPlateIndex(MemberSegment segment, CrossSectionPlateType plateType)
        {
            if (!UsesDecomposedFastenerIndex(segment))
                return null;

            IReadOnlyList<CrossSectionPlate> plates;
            try
            {
                // The decomposition runs synchronously. Any exception yields null, so the caller
                // falls back to its fixed indices.
                plates = PlateDecomposer.CreatePlates(segment.StartCrossSection, CancellationToken.None).GetAwaiter().GetResult();
            }
            catch (Exception)
            {
                return null;
            }

            foreach (var plate in plates)
            {
                // When several plates share the type, the first one wins.
                if (plate.PlateType == plateType)
                    return plate.PlateIndex;
            }

            return null;
        }

        // The segment's start eccentricity along the member's z axis.
        private static double EccentricityAlongZ(MemberSegment segment, LocalCoordinateSystem memberLcs)
        {
            Vector3D eccentricity = segment.EccentricityBegin;
            // With a nodal-point reference the vector's Z component is taken as it stands.
            // Otherwise the vector is projected onto the member's z axis.
            if (segment.EccentricityReference == EccentricityReference.NodalPoint)
                return eccentricity.Z;

            return eccentricity.X * memberLcs.ZAxis.X
                + eccentricity.Y * memberLcs.ZAxis.Y
                + eccentricity.Z * memberLcs.ZAxis.Z;
        }

        /// <summary>
        /// The start eccentricity along the member's y axis, by the same rule as
        /// EccentricityAlongZ.
        /// </summary>
        private static double EccentricityAlongY(MemberSegment segment, LocalCoordinateSystem memberLcs)
        {
            Vector3D eccentricity = segment.EccentricityBegin;
            if (segment.EccentricityReference == EccentricityReference.NodalPoint)
                return eccentricity.Y;

            return eccentricity.X * memberLcs.YAxis.X
                + eccentricity.Y * memberLcs.YAxis.Y
                + eccentricity.Z * memberLcs.YAxis.Z;
        }

        /// <summary>
        /// Index of the member plate a weld stands on, for storing it on a derived <c>WeldPlateTarget</c>.
        /// </summary>
        internal static int ComputeWeldMemberPlateIndex(Member sourceMember, Weld weld, ISourceCrossSectionGeometryFactory cssGeometryFactory, bool nearestWhenAmbiguous = false)
        {
            if (!TryProjectWeldOntoCrossSection(sourceMember, weld, cssGeometryFactory, out var plates, out double cssX, out double cssY, out var centroidOffset))
                return -1;

            // CenterLine coordinates are about the section's centroid; measure in that frame.
            cssX -= centroidOffset.Y;
            cssY -= centroidOffset.Z;

            int bestIndex = -1;
            double bestDistance = double.MaxValue;
            double bestThickness = 0.0;
            double secondBestDistance = double.MaxValue;

            foreach (var plate in plates)
            {
                var centre0 = plate.CenterLine.StartPoint;
                var centre1 = plate.CenterLine.EndPoint;
                double distance = PointToSegmentDistance(cssX, cssY, centre0.X, centre0.Y, centre1.X, centre1.Y);
                // A distance equal to the current best goes to the second-best slot. Two equally
                // near plates therefore leave a zero margin, and the result is −1 unless
                // nearestWhenAmbiguous is set.
                if (distance < bestDistance)
                {
                    secondBestDistance = bestDistance;
                    bestDistance = distance;
                    bestIndex = plate.PlateIndex;
                    bestThickness = plate.Thickness;
                }
                else if (distance < secondBestDistance)
                {
                    secondBestDistance = distance;
                }
            }

            // The result is −1 when the section gives no plates or the nearest plate has no
            // thickness.
            if (bestIndex < 0 || bestThickness <= 0)
                return -1;

            // The nearest plate wins, without checking for ambiguity.
            if (nearestWhenAmbiguous)
                return bestIndex;

            // The weld must lie within four thicknesses of the nearest centreline and be clearly
            // nearer to it than to the next one.
            double centrelineReach = bestThickness * 4.0;
            // Example: a 10 mm plate gives a reach of 40 mm and a margin of 4 mm. A best distance
            // of 12 mm with the next at 15 mm differs by only 3 mm and returns −1. With a single
            // plate the second best stays at MaxValue, so the margin always holds.
            double ambiguityMargin = bestThickness * 0.4;
            return bestDistance <= centrelineReach && (secondBestDistance - bestDistance) >= ambiguityMargin
                ? bestIndex
                : -1;
        }

        /// <summary>
        /// Whether a weld meets <paramref name="sourceMember"/> at a free end of the given section plate or at the
        /// member's end, or in the member's interior.
        /// </summary>
        internal static WeldMemberContactResult ClassifyWeldMemberContact(Member sourceMember, Weld weld, ISourceCrossSectionGeometryFactory cssGeometryFactory, int plateIndex)
        {
            // The unknown result carries NaN measurements and both flags false.
            var unknown = new WeldMemberContactResult(WeldMemberContact.Unknown, double.NaN, double.NaN, double.NaN, false, false);

            if (!TryProjectWeldOntoCrossSection(sourceMember, weld, cssGeometryFactory, out var plates, out double cssY, out double cssZ, out var centroidOffset))
                return unknown;
            // CenterLine coordinates are about the section's centroid; measure in that frame.
            cssY -= centroidOffset.Y;
            cssZ -= centroidOffset.Z;
            var plate = plates.FirstOrDefault(p => p.PlateIndex == plateIndex);
            if (plate is null || plate.Thickness <= 0.0)
                return unknown;

            var start = plate.CenterLine.StartPoint;
            var end = plate.CenterLine.EndPoint;
            double dx = end.X - start.X, dy = end.Y - start.Y;
            double lengthSquared = dx * dx + dy * dy;
            // A centreline shorter than 1e-6 has no direction to project on.
            if (lengthSquared < 1E-12)
                return unknown;
            double length = Math.Sqrt(lengthSquared);

            // along is the projection parameter on the unbounded centreline: 0 at its start and 1
            // at its end. It goes below 0 or above 1 beyond them.
            double along = ((cssY - start.X) * dx + (cssZ - start.Y) * dy) / lengthSquared;
            double foot1 = start.X + along * dx;
            double foot2 = start.Y + along * dy;
            // Perpendicular distance from the anchor to the unbounded centreline, not to the
            // clamped segment.
            double plane = Math.Sqrt((cssY - foot1) * (cssY - foot1) + (cssZ - foot2) * (cssZ - foot2));
            // This is negative beyond either end, hence the absolute value below. Example: on a
            // 0.2 m plate, along 0.01 gives 0.002 m, inside the 3 mm tolerance. Along −0.01 gives
            // −0.002 m, which also passes.
            double fromEnd = Math.Min(along, 1.0 - along) * length;
            // This is positive infinity for a degenerate chord, so atMemberEnd is then false. A
            // NaN surface gap compares false in the test below, so it does not turn the result to
            // Unknown.
            double alongMember = DistanceAlongMemberFromNearerEnd(sourceMember, weld);
            // A weld lying off the member's surface tells nothing about its ends.
            if (WeldMemberSurfaceGap(sourceMember, weld, cssGeometryFactory) > 0.005)
                return new WeldMemberContactResult(WeldMemberContact.Unknown, plane, fromEnd, alongMember, false, false);
            // The nearer centreline end is chosen by the parameter; at exactly 0.5 the end point
            // is taken.
            var nearer = along < 0.5 ? start : end;
            // An end counts as free only when no other plate's centreline comes within the two
            // half thicknesses of it. An end joined to another plate is never a free end.
            bool freeEnd = Math.Abs(fromEnd) <= OnLineTolerance && IsFreeCenterLineEnd(plates, plate, nearer.X, nearer.Y);
            bool atMemberEnd = Math.Abs(alongMember) <= OnLineTolerance;
            return new WeldMemberContactResult(
                freeEnd || atMemberEnd ? WeldMemberContact.MemberEnd : WeldMemberContact.Interior,
                plane, fromEnd, alongMember, freeEnd, atMemberEnd);
        }

        /// <summary>
        /// Whether a centreline end stands clear of every other plate's centreline by more than the two plates'
        /// half thicknesses.
        /// </summary>
        private static bool IsFreeCenterLineEnd(IReadOnlyList<CrossSectionPlate> plates, CrossSectionPlate plate, double endX, double endY)
        {
            foreach (var other in plates)
            {
                // Plates are told apart by PlateIndex, so any plate sharing this index is skipped
                // as well.
                if (other.PlateIndex == plate.PlateIndex)
                    continue;
                // Example: with a 10 mm and a 20 mm plate, an end within 15 mm of the other
                // centreline is joined.
                var otherStart = other.CenterLine.StartPoint;
                var otherEnd = other.CenterLine.EndPoint;
                // The 1e-9 is floating-point slack on an exact contact.
                if (PointToSegmentDistance(endX, endY, otherStart.X, otherStart.Y, otherEnd.X, otherEnd.Y) <= (other.Thickness + plate.Thickness) / 2.0 + 1e-9)
                    return false;
            }
            return true;
        }

        /// <summary>Whether the plate is laid across the member's chord, as opposed to lying along it.</summary>
        internal static bool IsPlateAcrossMemberAxis(Plate plate, Member member)
        {
            if (!TryGetMemberChord(member, out double ax, out double ay, out double az, out _))
                return false;

            var normal = plate.LCS.ZAxis;
            // A plate normal within 5° of the chord, either way round, means the plate lies across
            // the member.
            return Math.Abs(normal.X * ax + normal.Y * ay + normal.Z * az) >= Cos5Degrees;
        }

        /// <summary>
        /// Whether the plate's middle plane cuts the member's centreline between its ends, clear of both
        /// by more than <see cref="MidPlaneTieTolerance"/>.
        /// </summary>
        internal static bool IsPlateInsideMemberLength(Plate plate, Member member)
            => TryGetMidPlaneOnChord(plate, member, out var t, out var length, out _, out _) && Math.Min(t, length - t) > MidPlaneTieTolerance;

        /// <summary>Whether a cut plane of the member passes through the weld.</summary>
        internal static bool IsMemberCutAtWeld(Member member, Weld weld, IEnumerable<CutByWorkPlane> cuts)
            => CutPlanesAtWeld(member, weld, cuts).Any();

        internal static WeldMemberCutResult ClassifyWeldMemberCut(Member member, Plate plate, Weld weld, IEnumerable<CutByWorkPlane> cuts)
        {
            bool plateInLength = IsPlateInsideMemberLength(plate, member);
            // When this fails, along stays NaN, so the stored distance from the member end is NaN
            // too. plateInLength is already false in that case, so no cut can bite.
            TryGetMidPlaneOnChord(plate, member, out double along, out double length, out var crossing, out var chordMidpoint);
            var result = new WeldMemberCutResult(WeldMemberCut.None, string.Empty, double.NaN, double.NaN, Math.Min(along, length - along), length, plate.Thickness);
            foreach (var (cut, plane) in CutPlanesAtWeld(member, weld, cuts))
            {
                // Only cut planes within 5° of parallel to the plate, either way round, are
                // weighed. Other cuts through the weld are passed over.
                if (Math.Abs(g3d.Dot(plane.Normal, plate.LCS.ZAxis)) < Cos5Degrees)
                    continue;

                double plateSide = DistanceFromPlane(plane, crossing);
                double memberSide = DistanceFromPlane(plane, chordMidpoint);
                // A cut bites only when the plate's mid-plane crosses the chord inside the member
                // length, that crossing sits more than MidPlaneTieTolerance off the cut plane, and
                // it lies on the same side of the cut as the chord midpoint. A product of exactly
                // zero does not count as the same side.
                bool bites = plateInLength && Math.Abs(plateSide) > MidPlaneTieTolerance && plateSide * memberSide > 0.0;
                result.Cut = bites ? WeldMemberCut.Bites : WeldMemberCut.PerpendicularOnly;
                result.CutName = string.IsNullOrEmpty(cut.Name) ? $"#{cut.SourceId}" : cut.Name;
                result.PlateFromCut = plateSide;
                result.MemberFromCut = memberSide;
                // The loop stops at the first parallel cut that does not bite, so the result then
                // describes that cut. While cuts keep biting, each later one overwrites the one
                // before.
                if (!bites)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Lazily yields each cut on this member whose offset plane passes within OnLineTolerance
        /// of the weld mid-point. Cuts on other members are ignored, and Any stops at the first
        /// match.
        /// </summary>
        private static IEnumerable<(CutByWorkPlane Cut, (Vector3D Normal, double Offset) Plane)> CutPlanesAtWeld(
            Member member, Weld weld, IEnumerable<CutByWorkPlane> cuts)
        {
            var weldPoint = WeldAnchor(weld);
            foreach (var cut in cuts)
            {
                if (cut.ModifiedObject.Id != member.Id)
                    continue;
                var plane = g3d.OffsetPlane(cut.CuttingObject.PlanePoint, cut.CuttingObject.NormalVector, cut.Offset);
                if (Math.Abs(DistanceFromPlane(plane, weldPoint)) <= OnLineTolerance)
                    yield return (cut, plane);
            }
        }

        /// <summary>
        /// Signed value n·p minus the offset, positive on the side the normal points to. It is a
        /// length only when the normal has unit length.
        /// </summary>
        private static double DistanceFromPlane((Vector3D Normal, double Offset) plane, PrideZa.DataModel.Common.Geometry3D.Point3D point)
            => plane.Normal.X * point.X + plane.Normal.Y * point.Y + plane.Normal.Z * point.Z - plane.Offset;

        /// <summary>Ends of the member chord, or null when the member has no segments.</summary>
        internal static (PrideZa.DataModel.Common.Geometry3D.Point3D Begin, PrideZa.DataModel.Common.Geometry3D.Point3D End)?
            MemberChordEnds(Member? member)
        {
            var segments = member?.MemberSegments;
            // The chord runs straight from the first segment's start to the last segment's end,
            // ignoring any bends between.
            return segments is { Count: > 0 }
                ? (segments[0].Segment.StartPoint, segments[^1].Segment.EndPoint)
                : null;
        }

        /// <summary>
        /// Gives a unit chord direction and its length. It returns false when the member has no
        /// segments or its ends lie closer than 1e-9.
        /// </summary>
        private static bool TryGetMemberChord(Member member, out double ax, out double ay, out double az, out double length)
        {
            ax = ay = az = 0;
            length = 0;

            if (MemberChordEnds(member) is not (var chordStart, var chordEnd))
                return false;

            ax = chordEnd.X - chordStart.X;
            ay = chordEnd.Y - chordStart.Y;
            az = chordEnd.Z - chordStart.Z;
            length = Math.Sqrt(ax * ax + ay * ay + az * az);
            if (length < 1E-9)
                return false;

            ax /= length;
            ay /= length;
            az /= length;
            return true;
        }

        /// <summary>
        /// Where the plate's middle plane cuts the member's centreline, and how far along it that is.
        /// False when the member is degenerate or the plane is parallel to its chord.
        /// </summary>
        private static bool TryGetMidPlaneOnChord(
            Plate plate, Member member, out double along, out double length,
            out PrideZa.DataModel.Common.Geometry3D.Point3D crossing, out PrideZa.DataModel.Common.Geometry3D.Point3D chordMidpoint)
        {
            along = double.NaN;
            crossing = new PrideZa.DataModel.Common.Geometry3D.Point3D(double.NaN, double.NaN, double.NaN);
            chordMidpoint = crossing;

            if (!TryGetMemberChord(member, out double ax, out double ay, out double az, out length))
            {
                length = double.NaN;
                return false;
            }

            // Indexing is safe here, since TryGetMemberChord has just shown the member has
            // segments.
            var chordStart = member.MemberSegments[0].Segment.StartPoint;
            double half = length / 2.0;
            chordMidpoint = new PrideZa.DataModel.Common.Geometry3D.Point3D(
                chordStart.X + ax * half, chordStart.Y + ay * half, chordStart.Z + az * half);
            var origin = plate.LCS.Origin;
            var normal = plate.LCS.ZAxis;
            double denominator = ax * normal.X + ay * normal.Y + az * normal.Z;
            // Written as !(>=) so a NaN denominator is rejected too. A plane within about 1e-9 of
            // parallel to the chord has no crossing, though chordMidpoint is still set.
            if (!(Math.Abs(denominator) >= 1E-9))
                return false;
            // Line–plane intersection. The direction is a unit vector, so along is a length from
            // the chord start and is not clamped to the member. Example: with a chord along x from
            // the origin and a plate at x = 1.5 m with normal x, along is 1.5.
            along = ((origin.X - chordStart.X) * normal.X + (origin.Y - chordStart.Y) * normal.Y + (origin.Z - chordStart.Z) * normal.Z) / denominator;
            crossing = new PrideZa.DataModel.Common.Geometry3D.Point3D(
                chordStart.X + ax * along, chordStart.Y + ay * along, chordStart.Z + az * along);
            return true;
        }

        /// <summary>Distance along a member's centreline from the weld anchor to the nearer member end.</summary>
        private static double DistanceAlongMemberFromNearerEnd(Member sourceMember, Weld weld)
        {
            if (!TryGetMemberChord(sourceMember, out double ax, out double ay, out double az, out double chordLength))
                return double.PositiveInfinity;
            var start = sourceMember.MemberSegments[0].Segment.StartPoint;
            var anchor = WeldAnchor(weld);
            double dx = anchor.X - start.X, dy = anchor.Y - start.Y, dz = anchor.Z - start.Z;
            double along = dx * ax + dy * ay + dz * az;
            // This is negative when the anchor projects beyond either end.
            return Math.Min(along, chordLength - along);
        }

        /// <summary>
        /// Whether two plates are parallel and their mid-planes lie within a quarter of their summed
        /// thicknesses of each other.
        /// </summary>
        internal static bool ArePlatesCoplanar(Plate a, Plate b)
        {
            var normalA = a.LCS.ZAxis;
            var normalB = b.LCS.ZAxis;
            // Antiparallel normals count as parallel.
            if (Math.Abs(normalA.X * normalB.X + normalA.Y * normalB.Y + normalA.Z * normalB.Z) < Cos5Degrees)
                return false;

            double dx = b.LCS.Origin.X - a.LCS.Origin.X;
            double dy = b.LCS.Origin.Y - a.LCS.Origin.Y;
            double dz = b.LCS.Origin.Z - a.LCS.Origin.Z;
            double offset = Math.Abs(dx * normalA.X + dy * normalA.Y + dz * normalA.Z);
            // The offset is measured along a's normal. Example: 10 mm and 20 mm plates may lie up
            // to 7.5 mm apart.
            return offset <= (a.Thickness + b.Thickness) / 4.0 + 1E-9;
        }

        /// <summary>The mid-point of the weld line.</summary>
        internal static PrideZa.DataModel.Common.Geometry3D.Point3D WeldAnchor(Weld weld)
            => new(
                (weld.Start.X + weld.End.X) / 2.0,
                (weld.Start.Y + weld.End.Y) / 2.0,
                (weld.Start.Z + weld.End.Z) / 2.0);

        /// <summary>
        /// How far from a plate's mid-plane a weld still counts as on the plate: half its thickness plus its
        /// thickness, the latter at least <see cref="OnLineTolerance"/>.
        /// </summary>
        internal static double PlateNormalBand(Plate plate)
            => plate.Thickness / 2.0 + Math.Max(plate.Thickness, OnLineTolerance);

        /// <summary>
        /// Coordinates come by projection onto each axis, which inverts ToGlobal only while the
        /// plate's axes are orthonormal.
        /// </summary>
        internal static (double AlongX, double AlongY, double AlongZ) ToPlateLocal(Plate plate, PrideZa.DataModel.Common.Geometry3D.Point3D point)
        {
            var lcs = plate.LCS;
            double dx = point.X - lcs.Origin.X, dy = point.Y - lcs.Origin.Y, dz = point.Z - lcs.Origin.Z;
            return (
                dx * lcs.XAxis.X + dy * lcs.XAxis.Y + dz * lcs.XAxis.Z,
                dx * lcs.YAxis.X + dy * lcs.YAxis.Y + dz * lcs.YAxis.Z,
                dx * lcs.ZAxis.X + dy * lcs.ZAxis.Y + dz * lcs.ZAxis.Z);
        }

        /// <summary>
        /// The weld is classified by its mid-point alone: off the plate, on its edge, or on its
        /// face.
        /// </summary>
        internal static WeldPlateRole ClassifyWeldPlateRole(Plate plate, Weld weld)
        {
            var local = ToPlateLocal(plate, WeldAnchor(weld));
            double t = Math.Max(plate.Thickness, OnLineTolerance);
            // Example band: a 10 mm plate gives 5 + 10 = 15 mm; a 2 mm plate gives 1 + 3 = 4 mm.
            if (Math.Abs(local.AlongZ) > PlateNormalBand(plate))
                return WeldPlateRole.Off;

            var vertices = OutlineVertices(plate.Geometry);
            // Fewer than three vertices enclose no area.
            if (vertices.Count < 3)
                return WeldPlateRole.Off;

            // The edge test comes before the inside test, so a point within t of the outline is an
            // edge whether it lies just inside or just outside. t is at least 3 mm.
            if (DistanceToBoundary(vertices, local.AlongX, local.AlongY) <= t)
                return WeldPlateRole.Edge;
            return PointInPolygon(vertices, local.AlongX, local.AlongY) ? WeldPlateRole.Surface : WeldPlateRole.Off;
        }

        internal static double WeldPlateFaceGap(Plate plate, Weld weld)
        {
            double off = ToPlateLocal(plate, WeldAnchor(weld)).AlongZ;
            // The gap is zero while the anchor lies within the plate's thickness. Example: a 20 mm
            // plate with the anchor 13 mm off its mid-plane gives 3 mm.
            return Math.Max(0.0, Math.Abs(off) - plate.Thickness / 2.0);
        }

        /// <summary>
        /// Which of two welded plates is the edge, from how far each reaches to both sides of the other's
        /// mid-plane.
        /// </summary>
        internal static PlatePlateWeldOrder ResolvePlatePlateEdgeSurface(Plate part0, Plate part1)
        {
            // StraddleBalance(part0, part1) measures how far part0's outline reaches to both sides
            // of part1's mid-plane. The plate that straddles the other's plane is the surface, so
            // a larger value here makes part1 the edge. Example: part0 reaching 0.10 m below and
            // 0.15 m above part1's plane scores 0.10. If part1 lies wholly on one side of part0's
            // plane it scores 0, and Part1IsEdge results.
            double part1AboutPart0 = StraddleBalance(part0, part1);
            double part0AboutPart1 = StraddleBalance(part1, part0);
            // When neither plate straddles by 0.1 mm the answer is inconclusive. Otherwise one
            // score must exceed the other by that same 0.1 mm.
            if (Math.Max(part1AboutPart0, part0AboutPart1) < 1E-4)
                return PlatePlateWeldOrder.Inconclusive;
            if (part1AboutPart0 > part0AboutPart1 + 1E-4)
                return PlatePlateWeldOrder.Part1IsEdge;
            if (part0AboutPart1 > part1AboutPart0 + 1E-4)
                return PlatePlateWeldOrder.Part0IsEdge;
            return PlatePlateWeldOrder.Inconclusive;
        }

        /// <summary>
        /// Only the outline vertices in the plate's mid-plane are used; the plate thickness is
        /// ignored.
        /// </summary>
        private static double StraddleBalance(Plate p, Plate other)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (var (dx, dy) in OutlineVertices(p.Geometry))
            {
                double wx = p.LCS.Origin.X + dx * p.LCS.XAxis.X + dy * p.LCS.YAxis.X;
                double wy = p.LCS.Origin.Y + dx * p.LCS.XAxis.Y + dy * p.LCS.YAxis.Y;
                double wz = p.LCS.Origin.Z + dx * p.LCS.XAxis.Z + dy * p.LCS.YAxis.Z;
                double across = (wx - other.LCS.Origin.X) * other.LCS.ZAxis.X
                    + (wy - other.LCS.Origin.Y) * other.LCS.ZAxis.Y
                    + (wz - other.LCS.Origin.Z) * other.LCS.ZAxis.Z;
                if (across < min) min = across;
                if (across > max) max = across;
            }
            // An empty outline leaves min untouched and scores 0.
            if (min == double.MaxValue)
                return 0.0;

            var b = Math.Max(0.0, -min); // How far the plate reaches below the other plate's mid-plane.
            var t = Math.Max(0.0, max);  // How far it reaches above it.
            return Math.Min(b, t);
        }

        /// <summary>Outer boundary vertices of a plate's region, in its own 2D frame.</summary>
        internal static List<(double X, double Y)> OutlineVertices(PrideZa.DataModel.Common.Geometry2D.Region2D? region)
            => Vertices(region?.Outline);

        /// <summary>Vertices of a two-dimensional outline, its closing duplicate dropped.</summary>
        internal static List<(double X, double Y)> Vertices(PrideZa.DataModel.Common.Geometry2D.PolyLine2D? outline)
        {
            var v = new List<(double X, double Y)>();
            if (outline is null)
                return v;
            v.Add((outline.StartPoint.X, outline.StartPoint.Y));
            // Only segment end points are taken, so a curved segment contributes just its end
            // point.
            foreach (var seg in outline.Segments)
                v.Add((seg.EndPoint.X, seg.EndPoint.Y));
            if (v.Count > 1)
            {
                var first = v[0];
                var last = v[^1];
                // The closing point is dropped so each vertex appears once; the polygon helpers
                // close the loop themselves.
                if (Math.Abs(first.X - last.X) < 1e-9 && Math.Abs(first.Y - last.Y) < 1e-9)
                    v.RemoveAt(v.Count - 1);
            }
            return v;
        }

        internal static double ShoelaceArea(IReadOnlyList<PrideZa.DataModel.Common.Geometry2D.Point2D> points)
            => ShoelaceArea(points.Select(p => (p.X, p.Y)).ToList());

        /// <summary>
        /// Signed area, positive for counter-clockwise vertices. Example: (0,0), (1,0), (1,1),
        /// (0,1) gives 1, and the reverse order gives −1. An empty list gives 0.
        /// </summary>
        internal static double ShoelaceArea(IReadOnlyList<(double X, double Y)> points)
        {
            double area = 0;
            for (int i = 0; i < points.Count; i++)
            {
                var (x0, y0) = points[i];
                // The modulo wraps the last vertex back to the first.
                var (x1, y1) = points[(i + 1) % points.Count];
                area += x0 * y1 - x1 * y0;
            }
            return area / 2.0;
        }

        /// <summary>
        /// The point lies in the LCS's XY plane, at local z = 0.
        /// </summary>
        internal static PrideZa.DataModel.Common.Geometry3D.Point3D ToGlobal(LocalCoordinateSystem lcs, double x, double y)
            => new(
                lcs.Origin.X + lcs.XAxis.X * x + lcs.YAxis.X * y,
                lcs.Origin.Y + lcs.XAxis.Y * x + lcs.YAxis.Y * y,
                lcs.Origin.Z + lcs.XAxis.Z * x + lcs.YAxis.Z * y);

        internal static bool PointInPolygon(List<(double X, double Y)> v, double px, double py)
        {
            bool inside = false;
            for (int i = 0, j = v.Count - 1; i < v.Count; j = i++)
            {
                double xi = v[i].X, yi = v[i].Y;
                double xj = v[j].X, yj = v[j].Y;
                // Even–odd ray cast toward +x. The y test holds only when the edge spans py, so yj
                // − yi is never zero in the division. A point exactly on the boundary may fall
                // either way.
                if (yi > py != yj > py && px < (xj - xi) * (py - yi) / (yj - yi) + xi)
                    inside = !inside;
            }
            return inside;
        }

        internal static double DistanceToBoundary(List<(double X, double Y)> v, double px, double py)
        {
            double best = double.MaxValue;
            // j trails i, so the closing edge from the last vertex to the first is included. An
            // empty list gives MaxValue.
            for (int i = 0, j = v.Count - 1; i < v.Count; j = i++)
            {
                var d = PointToSegmentDistance(px, py, v[j].X, v[j].Y, v[i].X, v[i].Y);
                if (d < best)
                    best = d;
            }
            return best;
        }

        internal static double PointToSegmentDistance(double px, double py, double ax, double ay, double bx, double by)
        {
            double dx = bx - ax, dy = by - ay;
            double lengthSquared = dx * dx + dy * dy;
            // t is clamped to [0, 1] so the distance is to the segment, not the line. A segment
            // shorter than 1e-6 is treated as its start point.
            double t = lengthSquared < 1e-12 ? 0.0 : ((px - ax) * dx + (py - ay) * dy) / lengthSquared;
            t = Math.Max(0.0, Math.Min(1.0, t));
            double nx = ax + t * dx, ny = ay + t * dy;
            return Math.Sqrt((px - nx) * (px - nx) + (py - ny) * (py - ny));
        }

        /// <summary>
        /// Plate index for a connected member that is not the main member. A bolt through the flanges of a
        /// doubly symmetric I-like section picks 1 when the fastener lies above the first segment's
        /// insertion line (inverted for a Y-mirrored member), otherwise 0; every other case gives 0.
        /// </summary>
        private static int ComputeAddedMemberParallelPlateIndex(Member sourceMember, LocalCoordinateSystem fastenerLcs)
        {
            var firstSegment = sourceMember?.MemberSegments?.FirstOrDefault();
            if (firstSegment == null) return 0;

            var memberLcs = ApplyRotationRx(firstSegment.Lcs, sourceMember!.RotationLcs);

            if (BoltDirection(memberLcs, fastenerLcs) == BoltThrough.Flange)
            {
                // A section that is not doubly symmetric I-like always takes 0.
                if (!IsDoubleSymmetricISection(firstSegment))
                    return 0;

                var startPt = firstSegment.Segment.StartPoint;
                double aboveDecomp = (fastenerLcs.Origin.X - startPt.X) * memberLcs.ZAxis.X
                    + (fastenerLcs.Origin.Y - startPt.Y) * memberLcs.ZAxis.Y
                    + (fastenerLcs.Origin.Z - startPt.Z) * memberLcs.ZAxis.Z
                    - EccentricityAlongZ(firstSegment, memberLcs);
                bool aboveMidline = aboveDecomp >= 0;
                bool mirrorFlip = sourceMember?.MirrorY ?? false;
                // A Y-mirrored member swaps the sides: above and mirrored gives 0, below and
                // mirrored gives 1.
                bool flipIndex = aboveMidline ^ mirrorFlip;

                return flipIndex ? 1 : 0;
            }

            return 0;
        }
        /// <summary>
        /// Plate index for a stiffening member that comes first among the connected parts. A doubly symmetric
        /// I-like section with a bolt not through its flanges is handled as a main member; other sections take
        /// their decomposed web plate (bolt not through the flanges) or bottom flange plate. Otherwise the
        /// added-member rule applies.
        /// </summary>
        internal static int ComputeStiffeningMemberPlateIndex(Member sourceMember, LocalCoordinateSystem fastenerLcs)
        {
            var firstSegment = sourceMember?.MemberSegments?.FirstOrDefault();
            if (firstSegment != null)
            {
                bool notThroughFlange =
                    BoltDirection(ApplyRotationRx(firstSegment.Lcs, sourceMember!.RotationLcs), fastenerLcs) != BoltThrough.Flange;
                if (IsDoubleSymmetricISection(firstSegment))
                {
                    // The added-member index is the fallback, used when the bolt passes through
                    // neither web nor flanges.
                    if (notThroughFlange)
                        return ComputeMainMemberPlateIndex(sourceMember, fastenerLcs, ComputeAddedMemberParallelPlateIndex(sourceMember, fastenerLcs));
                }
                else
                {
                    int? decomposed = notThroughFlange
                        ? DecomposedWebPlateIndex(firstSegment)
                        : DecomposedFlangePlateIndex(firstSegment, topSide: false);
                    if (decomposed.HasValue)
                        return decomposed.Value;
                }
            }

            // This is reached for a doubly symmetric section with a bolt through its flanges, for
            // a section with no decomposed plate, and for a member without segments.
            return ComputeAddedMemberParallelPlateIndex(sourceMember!, fastenerLcs);
        }

        private static BoltThrough BoltDirection(LocalCoordinateSystem memberLcs, LocalCoordinateSystem fastenerLcs)
        {
            var axis = fastenerLcs.ZAxis;
            double dotY = Math.Abs(axis.X * memberLcs.YAxis.X + axis.Y * memberLcs.YAxis.Y + axis.Z * memberLcs.YAxis.Z);
            double dotZ = Math.Abs(axis.X * memberLcs.ZAxis.X + axis.Y * memberLcs.ZAxis.Y + axis.Z * memberLcs.ZAxis.Z);
            // A member axis counts when its cosine to the bolt axis exceeds 0.5, that is, within
            // 60°. Flanges win ties: an axis at 45° between y and z gives 0.707 for both and
            // counts as Flange.
            if (dotZ > 0.5 && dotZ >= dotY)
                return BoltThrough.Flange;
            if (dotY > 0.5)
                return BoltThrough.Web;
            return BoltThrough.Neither;
        }

        // Doubly symmetric I-like sections, also when given by their unique cross-section type name.
        private static bool IsDoubleSymmetricISection(MemberSegment segment)
        {
            // This reads the raw shape, not the Drawable one used by the other section checks.
            ShapeBase? shape = (segment.StartCrossSection as SingleMaterialCrossSection)?.Shape;

            var uniqueNameShape = shape as PrideZa.DataModel.Source.CrossSections.Shapes.UniqueNameShape;
            bool isDoubleSymmetricISection;
            if (uniqueNameShape != null)
                switch (uniqueNameShape.CrossSectionType)
                {
                    // Names match exactly and case-sensitively; any other name gives false.
                    case "RolledI":
                    case "RolledIPar":
                    case "Iw":
                    case "Rolled2I":
                    case "RolledDoubleUc":
                    case "RolledDoubleUo":
                    case "RolledRHS":
                    case "RHSg":
                        isDoubleSymmetricISection = true;
                        break;
                    default:
                        isDoubleSymmetricISection = false;
                        break;
                }
            else
                isDoubleSymmetricISection = shape is SteelRolledI or SteelWeldedI or SteelRolledRectangularHollowSection;

            return isDoubleSymmetricISection;
        }

        /// <summary>
        /// Whether a weld has a throat: a thickness of its own, or a wedge weld type.
        /// </summary>
        internal static bool HasThroat(Weld weld)
            => weld.Thickness > 0.0 || weld.WeldType is WeldType.DoubleWedge or WeldType.SingleWedge;

        /// <summary>The smaller of two throats; when either is not positive, the larger one.</summary>
        internal static double SmallerThroat(double first, double second)
            => first > 0.0 && second > 0.0 ? Math.Min(first, second) : Math.Max(first, second);

        /// <summary>
        /// Gap between the weld's anchor and the nearest face of the plates of the member's first cross-section,
        /// measured in the section plane. For a weld of several lines, the smallest gap of its lines.
        /// Returns NaN when the member cannot be decomposed.
        /// </summary>
        internal static double WeldMemberSurfaceGap(Member sourceMember, Weld weld, ISourceCrossSectionGeometryFactory cssGeometryFactory)
        {
            if (weld.Lines.Count > 1)
            {
                double bestGap = double.MaxValue;
                foreach (var line in weld.Lines)
                {
                    // Each line is measured as a weld of its own, through a copy carrying that
                    // line's ends, so its own mid-point is the anchor.
                    double lineGap = WeldMemberLineGap(sourceMember, weld with { Start = line.Start, End = line.End }, cssGeometryFactory);
                    // One line that cannot be measured makes the whole result NaN.
                    if (double.IsNaN(lineGap))
                        return double.NaN;
                    bestGap = Math.Min(bestGap, lineGap);
                }
                return bestGap;
            }

            // A weld of zero or one line is measured from its own Start and End.
            return WeldMemberLineGap(sourceMember, weld, cssGeometryFactory);
        }

        private static double WeldMemberLineGap(Member sourceMember, Weld weld, ISourceCrossSectionGeometryFactory cssGeometryFactory)
        {
            if (!TryProjectWeldOntoCrossSection(sourceMember, weld, cssGeometryFactory, out var plates, out double cssX, out double cssY, out var centroidOffset))
                return double.NaN;

            // CenterLine coordinates are about the section's centroid; measure in that frame.
            cssX -= centroidOffset.Y;
            cssY -= centroidOffset.Z;

            double bestGap = double.MaxValue;
            foreach (var plate in plates)
            {
                var centre0 = plate.CenterLine.StartPoint;
                var centre1 = plate.CenterLine.EndPoint;
                double planeDistance = PointToSegmentDistance(cssX, cssY, centre0.X, centre0.Y, centre1.X, centre1.Y);
                double gap = planeDistance - plate.Thickness / 2.0;
                // The gap is clamped at zero, so an anchor inside a plate's thickness gives no
                // gap. Example: 12 mm from a 10 mm plate's centreline gives 7 mm.
                bestGap = Math.Min(bestGap, Math.Max(0.0, gap));
            }

            return bestGap;
        }

        /// <summary>
        /// Projects the weld anchor onto the member's first section's decomposed sub-plates and returns
        /// the anchor's section coordinates together with the section centroid offset. False when nothing
        /// can be decomposed.
        /// </summary>
        private static bool TryProjectWeldOntoCrossSection(Member sourceMember, Weld weld, ISourceCrossSectionGeometryFactory cssGeometryFactory,
            out IReadOnlyList<CrossSectionPlate> plates, out double cssX, out double cssY, out (double Y, double Z) centroidOffset)
        {
            plates = Array.Empty<CrossSectionPlate>();
            cssX = cssY = 0.0;
            centroidOffset = (0d, 0d);

            if (!TryGetMemberSectionFrame(sourceMember, cssGeometryFactory, out var frame))
                return false;

            plates = frame.Plates;
            (cssX, cssY) = frame.Project(WeldAnchor(weld));
            centroidOffset = frame.CentroidOffset;
            return true;
        }

        /// <summary>
        /// The first segment's decomposed plate list, its <c>RotationLcs</c>-rotated LCS, its start point,
        /// and its centroid offset — everything the plate measurements above share. False for a member
        /// without segments, one whose section cannot be decomposed, or a varying asymmetric I or T member.
        /// </summary>
        internal static bool TryGetMemberSectionFrame(
            Member sourceMember, ISourceCrossSectionGeometryFactory cssGeometryFactory, out MemberSectionFrame frame)
        {
            frame = null!;
            var firstSegment = sourceMember?.MemberSegments?.FirstOrDefault();
            if (firstSegment == null)
                return false;

            IReadOnlyList<CrossSectionPlate> plates;
            try
            {
                // The decomposition runs synchronously; any exception, a null list or an empty
                // list gives false.
                plates = cssGeometryFactory.CreatePlates(firstSegment.StartCrossSection, CancellationToken.None).GetAwaiter().GetResult();
            }
            catch (Exception)
            {
                return false;
            }

            if (plates == null || plates.Count == 0)
                return false;
            if (HasVariableAsymIOrRolledTSection(sourceMember!))
                return false;

            var lcs = ApplyRotationRx(firstSegment.Lcs, sourceMember!.RotationLcs);
            // The centroid offset is the segment eccentricity plus the cardinal offset of the
            // insertion point for the drawable shape.
            var (cardinalY, cardinalZ) = MemberCentroidAxisProjection.CardinalOffset(
                SourceCrossSectionShape.Drawable((firstSegment.StartCrossSection as SingleMaterialCrossSection)?.Shape),
                firstSegment.InsertionPoint);
            frame = new MemberSectionFrame(plates, lcs, firstSegment.Segment.StartPoint,
                (EccentricityAlongY(firstSegment, lcs) + cardinalY, EccentricityAlongZ(firstSegment, lcs) + cardinalZ));
            return true;
        }

        /// <summary>
        /// True for a welded asymmetric I or rolled T member whose segments do not all share the first cross-section.
        /// </summary>
        private static bool HasVariableAsymIOrRolledTSection(Member member)
        {
            var first = member.MemberSegments.First().StartCrossSection;
            var shape = SourceCrossSectionShape.Drawable((first as SingleMaterialCrossSection)?.Shape);
            bool isAsym = shape is SteelWeldedAsymI or SteelRolledT;
            // Both the start and end cross-section of every segment are compared by Id with the
            // first segment's start cross-section.
            return isAsym && member.MemberSegments.Any(segment => segment.StartCrossSection.Id != first.Id || segment.EndCrossSection.Id != first.Id);
        }

        private static LocalCoordinateSystem ApplyRotationRx(LocalCoordinateSystem lcs, double rotationRx)
        {
            // The angle is in radians; below 1e-10 the same LCS is returned.
            if (Math.Abs(rotationRx) < 1e-10) return lcs;

            // Rotation about the member's longitudinal X-axis: only the cross-section
            // orientation (YAxis/ZAxis) rotates; the origin and XAxis stay.
            double cos = Math.Cos(rotationRx), sin = Math.Sin(rotationRx);
            var YAxis = RotateAroundAxis(lcs.YAxis, lcs.XAxis, cos, sin);
            var ZAxis = RotateAroundAxis(lcs.ZAxis, lcs.XAxis, cos, sin);
            return lcs with { YAxis = YAxis, ZAxis = ZAxis };
        }

        private static Vector3D RotateAroundAxis(Vector3D v, PrideZa.DataModel.Common.Geometry3D.Vector3D axis, double cos, double sin)
        {
            // Rodrigues form: the component along the axis is kept and the rest is turned in the
            // perpendicular plane. This takes a unit axis. Example: v = y about axis x through 90°
            // gives z.
            double dot = v.X * axis.X + v.Y * axis.Y + v.Z * axis.Z;
            double pX = dot * axis.X, pY = dot * axis.Y, pZ = dot * axis.Z;
            double vpX = v.X - pX, vpY = v.Y - pY, vpZ = v.Z - pZ;
            double cX = axis.Y * vpZ - axis.Z * vpY;
            double cY = axis.Z * vpX - axis.X * vpZ;
            double cZ = axis.X * vpY - axis.Y * vpX;
            return new Vector3D(pX + cos * vpX + sin * cX, pY + cos * vpY + sin * cY, pZ + cos * vpZ + sin * cZ);
        }

        /// <summary>Resolves a target-bearing entity back to its original source counterpart if registered.</summary>
        internal static Entity ResolveSourceEntity(
            IConverterContext<Entity, Entity> ctx,
            Entity source,
            IReadOnlyDictionary<Guid, Entity>? memberGeometricEntities)
        {
            // This is the same lookup as during conversion, so a member already converted is
            // reused.
            if (memberGeometricEntities != null && source is PrideZa.DataModel.Source.Physical.Entities.Member sourceMember &&
                memberGeometricEntities.TryGetValue(sourceMember.Id, out var existingGeometricEntity))
            {
                return existingGeometricEntity;
            }
            return ctx.Import<Entity>(source, null);
        }

        // ── Weld resolution helpers ──────────────────────────────────────────

        internal static WeldData CreateNoWeld()
            => WeldData.NoWeld();

        internal static WeldData ResolveFlangeWeld(IConverterContext<Entity, Entity> ctx, Entity? sourceFlangeWeld, WeldData webWeld)
        {
            // Without a flange weld, the web weld's data is copied under a new Id so the two welds
            // do not share an identity.
            if (sourceFlangeWeld is null)
                return webWeld with { Id = Guid.NewGuid() };
            var converted = ctx.Import<WeldData>(sourceFlangeWeld, null);
            return converted;
        }

        /// <summary>
        /// Plate operations always target plate index 1; entities of other kinds give null.
        /// </summary>
        internal static TargetBase? CreateTarget(Entity entity) =>
            entity switch
            {
                ConnectedMember cm => new MemberTarget { Member = cm },
                StiffeningMemberOperation smOp => new StiffeningMemberTarget { Operation = smOp },
                NegativeVolumeMemberOperation nvmOp => new NegativeVolumeMemberTarget { Operation = nvmOp },
                StiffeningPlateOperation splOp => new PlateTarget { Operation = splOp, PlateIndex = 1 },
                NegativeVolumePlateOperation nvplOp => new PlateTarget { Operation = nvplOp, PlateIndex = 1 },
                _ => null
            };

        /// <summary>
        /// Kinds without a plate index fall back to CreateTarget.
        /// </summary>
        internal static TargetBase? CreateFastenerTarget(Entity entity, int plateIndex) =>
            entity switch
            {
                ConnectedMember cm => new MemberPlateTarget { Member = cm, PlateIndex = plateIndex },
                StiffeningMemberOperation smOp => new StiffeningMemberPlateTarget { Operation = smOp, PlateIndex = plateIndex },
                _ => CreateTarget(entity)
            };

        internal static IReadOnlyList<double>? ConvertLocalCoordinateSystemToArray(LocalCoordinateSystem? lcs)
        {
            if (lcs == null) return null;
            // Twelve values: the origin, then the X, Y and Z axes, each as x, y, z. A null LCS
            // gives null.
            return new[]
            {
                lcs.Origin.X, lcs.Origin.Y, lcs.Origin.Z,
                lcs.XAxis.X, lcs.XAxis.Y, lcs.XAxis.Z,
                lcs.YAxis.X, lcs.YAxis.Y, lcs.YAxis.Z,
                lcs.ZAxis.X, lcs.ZAxis.Y, lcs.ZAxis.Z
            };
        }
    }
}
