/*
 * Turns one detected connection into a connection entity that holds its connected members and an
 * ordered, named list of design operations. Convert first converts the connected members and any
 * cutting members of the Other role, and records every result by source member id. It then imports
 * the plates and the work-plane cuts, ordering the cuts per member, and corrects, groups and
 * dedups the welds. Next it visits each remaining manufacturing component once and records every
 * weld it drops. Last, it stable-sorts the operations by lane, names them and re-points their
 * targets at the named instances. The member dictionary is shared with plate, cut and grid imports
 * through one scoped context, so members must be converted before those imports; PreImportPlates
 * runs the plate imports alone against an empty member dictionary.
 */
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Operations;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ConnectionEntity = PrideZa.DataModel.Geometric.Entities.Connection;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Converters.Geometric
{
    /// <summary>
    /// One detected connection → one connection: the connected members plus one design
    /// operation per plate, solid block, cut, work plane, fastener grid and weld of its
    /// fabrication set. <see cref="PreImportPlates"/> converts the plates first;
    /// <see cref="Convert"/> then builds the connected members and the operations.
    /// </summary>
    public class ConnectionConverter
    {
        /// <summary>
        /// Receives every progress, skip, warning and summary message, and the record of each
        /// conversion that threw.
        /// </summary>
        private readonly IConnectionConverterLogger _logger;
        /// <summary>
        /// Used both for the detected connected members and for the extra cutting members found on
        /// member cuts.
        /// </summary>
        private readonly ConnectedMemberConverter _connectedMemberConverter;

        /// <summary>
        /// Master switch for the weld migration.
        /// </summary>
        private const bool EnableWeldMigration = true;

        /// <summary>
        /// Largest gap between a weld and the surface of a connected member that the weld
        /// may keep and still be placed.
        /// </summary>
        internal const double WeldOperandReachTolerance = 0.005;

        /// <summary>
        /// Both dependencies are stored as given and used for every connection this instance
        /// converts.
        /// </summary>
        public ConnectionConverter(IConnectionConverterLogger logger, ConnectedMemberConverter connectedMemberConverter)
        {
            _logger = logger;
            _connectedMemberConverter = connectedMemberConverter;
        }

        #region Cross-section resolution

        /// <summary>
        /// One factory per converter instance; the same factory serves weld operand correction,
        /// reach-gap measurement, line decomposition and operand resolution.
        /// </summary>
        private readonly ISourceCrossSectionGeometryFactory _cssGeometryFactory = new SourceCrossSectionGeometryFactory();

        /// <summary>
        /// Imports every plate of the connection's fabrication set in a connection scope
        /// without connected members.
        /// </summary>
        public void PreImportPlates(
            IConverterContext<Entity, Entity> ctx,
            DetectedConnection detectedConnection)
        {
            // Same scope kind the per-operation conversion uses below.
            var scopedCtx = new ConnectionScopedContext
            {
                ConnectionPoint = detectedConnection.ConnectionPoint,
                MemberGeometricEntities = new Dictionary<Guid, Entity>()
            };
            // Only plates are imported; every other component kind is ignored here.
            foreach (Entity component in detectedConnection.ManufacturingComponents)
            {
                if (component is Plate plate)
                {
                    // The returned operation is not kept here; Convert imports each plate again,
                    // this time with the member entities filled in.
                    ctx.Import<Connection.Operations.Operation>(plate, scopedCtx);
                }
            }
        }

        #endregion

        #region Connection conversion

        /// <summary>
        /// Converts one detection result to one <see cref="ConnectionEntity"/>. The operations
        /// are collected per source component and then ordered by <see cref="OperationSortOrder"/>,
        /// keeping the collection order among operations of the same lane.
        /// </summary>
        public ConnectionEntity Convert(IConverterContext<Entity, Entity> ctx, DetectedConnection detectedConnection, FabricationHold fabricationHold, UntransferredWeldReport untransferred = null)
        {
            // Two start messages are logged, one keyed by id and one by name and id.
            _logger.ConnectionStarted(detectedConnection.Id);
            _logger.ConnectionConversionStarted(detectedConnection.Name, detectedConnection.Id);
            // Keyed by source member id; holds whatever the member converter returned, whether a
            // connected member or an operation, and becomes the scoped context's member map.
            var memberGeometricEntities = new Dictionary<Guid, Entity>();
            // Keeps the detection data beside each converted member, because later steps need
            // IsContinuous and the source member's axis.
            var connectedMembersInConnection = new List<(DetectedMember Detected, ConnectedMember)>();

            // Collected in visit order; the index within this list later breaks ties in the lane
            // sort.
            var orderedOperations = new List<ConnectionDesignOperation>();
            // Shared by every member group, so work planes are numbered WorkPlane1, WorkPlane2 and
            // so on across the whole connection; it advances even when the import after it throws.
            int wpCounter = 0;
            // Dedup keys of welds already placed by the single-weld path; compared ordinally
            // because the keys are built from ids and rounded coordinates.
            var seenWeldKeys = new HashSet<string>(StringComparer.Ordinal);
            // `untransferred` is optional: null means nobody is collecting the per-weld summary, and no
            // weld of the connection is recorded.
            var droppedWelds = untransferred == null ? null : new List<UntransferredWeld>();
            // Records a dropped weld with its reason and an optional detail; does nothing when no
            // report was passed in.
            void NotTransfer(Weld dropped, UntransferredWeldReason reason, string detail = null)
            {
                // The null-conditional keeps the call harmless when droppedWelds is null.
                droppedWelds?.Add(new UntransferredWeld(dropped.Id, dropped.Name, reason, detail));
            }
            // Ids of welds that produce an operation on this connection.
            var transferred = new HashSet<Guid>();

            // Source-geometry plates registered for this connection, and the plates a cut modifies.
            var registeredPlates = detectedConnection.ManufacturingComponents.OfType<Plate>().ToList();
            // Used by the fastener-grid warnings to spot plate operands that are not plates of
            // this connection.
            var sourcePlateIds = registeredPlates.Select(p => p.Id).ToHashSet();
            // Plates that some cut in the set modifies; weld operand resolution receives them
            // along with the registered plates.
            var modifiedPlateIds = detectedConnection.ManufacturingComponents
                .OfType<CutBase>().Select(cut => cut.ModifiedObject).OfType<Plate>().Select(plate => plate.Id).ToHashSet();

            // The connected members.
            foreach (var detectedMember in detectedConnection.ConnectedMembers)
            {
                // The member converter may return a connected member or an operation; either way
                // the result is stored under the source member id.
                var entity = _connectedMemberConverter.Convert(ctx, detectedMember.Member, detectedMember, detectedConnection.ConnectionPoint);
                memberGeometricEntities[detectedMember.Member.Id] = entity;
                // A result that is neither a connected member nor an operation stays in the
                // dictionary but joins neither list.
                if (entity is ConnectedMember cm)
                    connectedMembersInConnection.Add((detectedMember, cm));
                else if (entity is Connection.Operations.Operation manufacturing)
                    orderedOperations.Add(MemberDerivedOperation.Of(manufacturing, detectedMember.Member));
            }

            // Cutting members of the other role that are not yet converted.
            foreach (var detectedMember in detectedConnection.ManufacturingComponents)
            {
                // Only member cuts are of interest; their cutting member may be absent from the
                // detected connected members.
                if (detectedMember is not CutByMember cutByMember) continue;
                var cuttingMember = cutByMember.CuttingObject;
                // Skips cutting members of any other role and members already converted, so a
                // cutter shared by several cuts is converted once.
                if (cuttingMember.ConnectedMemberType != ConnectedElementRole.Other || memberGeometricEntities.ContainsKey(cuttingMember.Id)) continue;
                // A failure is logged against this cut, and the loop goes on with the next
                // component.
                try
                {
                    // A synthetic detection entry: the cutter is treated as a non-continuous,
                    // non-bearing member of the Other role.
                    var detected = new DetectedMember { Member = cuttingMember, Role = ConnectedElementRole.Other, IsContinuous = false, IsBearing = false };
                    // Converted at the same connection point as the detected members.
                    var entity = _connectedMemberConverter.Convert(ctx, cuttingMember, detected, detectedConnection.ConnectionPoint);
                    memberGeometricEntities[cuttingMember.Id] = entity;
                    // Only operation results are collected; a connected member returned here is
                    // kept in the dictionary but is not added to the connection's member list.
                    if (entity is Connection.Operations.Operation generated)
                        orderedOperations.Add(MemberDerivedOperation.Of(generated, cuttingMember));
                }
                catch (Exception ex) { _logger.OperationConversionThrew(detectedConnection.Name, "CutByMember", $"cuttingMemberId={cuttingMember.Id}", ex); }
            }

            // Built only after both member passes, so every import through it sees the full member
            // dictionary.
            var scopedCtx = new ConnectionScopedContext
            {
                ConnectionPoint = detectedConnection.ConnectionPoint,
                MemberGeometricEntities = memberGeometricEntities
            };
            // Plates are imported here, in component order and before any cut or weld, so the
            // switch below skips them.
            foreach (Entity manufacturingComponent in detectedConnection.ManufacturingComponents)
            {
                if (manufacturingComponent is Plate plate)
                {
                    var plateOp = ctx.Import<Connection.Operations.Operation>(plate, scopedCtx);
                    // The operation keeps the plate's source id and original model id.
                    orderedOperations.Add(WithSourceIdentity(plateOp, plate));
                }
            }

            // The end cuts that restore the body of a member end join the work-plane cuts; the
            // operations they produce are marked as generated.
            var bodyRestoreCuts = BuildBodyRestoreCuts(detectedConnection, connectedMembersInConnection, fabricationHold);
            // Operations produced from these ids are flagged as generated further down.
            var bodyRestoreCutIds = bodyRestoreCuts.Select(c => c.Id).ToHashSet();
            // Any work-plane cut, source or restore, whose modified object is a continuous
            // connected member is dropped and never converted.
            var allWorkPlanes = detectedConnection.ManufacturingComponents
                .OfType<CutByWorkPlane>().Concat(bodyRestoreCuts)
                .Where(c => !connectedMembersInConnection.Any(i => i.Detected.Member.Id == c.ModifiedObject.Id && i.Detected.IsContinuous)).ToList();

            // Groups cuts by the member they modify and orders the groups by member name; a member
            // missing from the connected list gets an empty name and sorts first, and equal names
            // keep first-seen order.
            foreach (var memberGroup in allWorkPlanes.GroupBy(c => c.ModifiedObject.Id).OrderBy(g => MemberName(g.Key, connectedMembersInConnection), StringComparer.Ordinal))
            {
                // The cuts of one member in component order, followed by its restore cuts.
                var hubCuts = memberGroup.ToList();
                // With a known axis the ordering helper chooses the order and the extension of
                // each cut; without one the cuts keep their order and their own ExtendBeforeCut.
                var orderedCuts = TryGetMemberAxisEndpoints(memberGroup.Key, connectedMembersInConnection, out var axisStart, out var axisEnd)
                    ? WorkPlaneCutOrdering.Order(axisStart, axisEnd, hubCuts)
                    : hubCuts.Select(c => new WorkPlaneCutOrdering.OrderedCut(c, c.ExtendBeforeCut)).ToList();

                foreach (var orderedCut in orderedCuts)
                {
                    // The ordered entry carries the cut together with the extension its ordering
                    // chose.
                    var cutByWorkPlane = orderedCut.Cut;
                    // A failure is logged and skips only this cut, but a work-plane operation
                    // added before the failure stays in the list.
                    try
                    {
                        var wp = cutByWorkPlane.CuttingObject;
                        // The cutting coordinate is where the plane meets the member axis, and it
                        // falls back to the plane point when the axis is missing, of zero length
                        // or parallel to the plane.
                        Point3D cuttingCoordinate = ProjectOntoMemberAxis(wp, cutByWorkPlane.ModifiedObject.Id, connectedMembersInConnection) ?? wp.PlanePoint;
                        var op1ConnectionPoint = detectedConnection.ConnectionPoint;
                        // The counter is pre-incremented, so the first work plane gets suffix 1.
                        var wpInfo = (op1ConnectionPoint, $"WorkPlane{++wpCounter}", cuttingCoordinate);

                        // True only for cuts that BuildBodyRestoreCuts created.
                        var isGenerated = bodyRestoreCutIds.Contains(cutByWorkPlane.Id);
                        var wpOp = ctx.Import<WorkPlaneOperation>(cutByWorkPlane.CuttingObject, wpInfo);
                        // Several cuts can import the same work plane; its operation is added only
                        // the first time its id appears, which also keeps ids unique for the
                        // naming dictionary later.
                        if (!orderedOperations.Any(o => o.Operation.Id == wpOp.Id))
                        {
                            orderedOperations.Add(new ConnectionDesignOperation { Operation = wpOp, IsGenerated = isGenerated });
                        }
                        // The cut itself is imported with the member-aware scope, separately from
                        // its work plane.
                        var cutOp = ctx.Import<Connection.Operations.Operation>(cutByWorkPlane, scopedCtx);
                        // Only a CutOperation result has its extension overwritten; any other
                        // operation type passes through as imported.
                        if (cutOp is CutOperation fabrication)
                        {
                            // Each cut keeps the extension its ordering chose.
                            cutOp = fabrication with { ExtendMember = orderedCut.ExtendBeforeCut };
                        }
                        // The generated flag is set on the cut operation as well as on its
                        // work-plane operation.
                        orderedOperations.Add(WithSourceIdentity(cutOp, cutByWorkPlane) with { IsGenerated = isGenerated });
                    }
                    catch (Exception ex) { _logger.OperationConversionThrew(detectedConnection.Name, "CutByWorkPlane", $"componentId={cutByWorkPlane.Id}", ex); }
                }
            }

            // The connected members that were converted to a geometric entity.
            var heldMembers = detectedConnection.ConnectedMembers.Select(dm => dm.Member).Where(member =>
                memberGeometricEntities.ContainsKey(member.Id)).ToList();

            // Every weld with a throat, its member operands corrected by the geometry of the held members.
            var placedWelds = detectedConnection.ManufacturingComponents
                .OfType<Weld>().Where(OperationConverterHelpers.HasThroat)
                .ToDictionary(weld => weld.Id, weld =>
                    WeldEdgeSurfaceOrder.CorrectMemberOperandsByGeometry(weld, heldMembers, _cssGeometryFactory, _logger, detectedConnection.Name));

            // The thinnest throat, and the weld carrying it, of every group of welds sharing a dedup key.
            var minThroatByWeldKey = placedWelds.Values
                .GroupBy(BuildWeldDedupKey, StringComparer.Ordinal)
                .ToDictionary(
                    g => g.Key,
                    g =>
                    {
                        // Folds the group down to its thinnest weld: a weld stays whenever the
                        // returned value equals its own thickness, so among equal throats the
                        // earlier weld stays.
                        var thinnest = g.Aggregate((a, b) => OperationConverterHelpers.SmallerThroat(a.Thickness, b.Thickness) == a.Thickness ? a : b);
                        // The surviving name is used only in the throat-reduction log message.
                        return (Throat: thinnest.Thickness, Name: thinnest.Name);
                    },
                    StringComparer.Ordinal);
            // The throat lookup keys on the corrected weld from placedWelds, so it works only for
            // welds with a throat, which are the only ones the resolver asks about.
            var cutCarried = ResolveWeldsCarriedByCuts(detectedConnection, weld => minThroatByWeldKey[BuildWeldDedupKey(placedWelds[weld.Id])].Throat);

            // Welds carried by a cut are left out of the line decomposition.
            var lineWeldsByWeldId = ResolveLineWelds(ctx, detectedConnection, memberGeometricEntities, cutCarried.WeldIds);

            // One visit per manufacturing component, in component order.
            foreach (var manufacturingComponent in detectedConnection.ManufacturingComponents)
            {
                // Each component is converted on its own; an exception is logged, and a weld that
                // had not yet produced an operation is recorded as failed.
                try
                {
                    // Arms are tested top to bottom; plate and work-plane cut arms only break,
                    // because those components were handled above.
                    switch (manufacturingComponent)
                    {
                        // Plates were imported above.
                        case Plate:
                            break;

                        case SolidBlock solidBlock:
                            // Solid blocks are imported without the scoped context, unlike plates,
                            // cuts and grids.
                            orderedOperations.Add(WithSourceIdentity(ctx.Import<Connection.Operations.Operation>(solidBlock), solidBlock));
                            break;

                        // Work-plane cuts were imported per member above.
                        case CutByWorkPlane:
                            break;

                        // Every cut kind other than work-plane cuts arrives here, and only member
                        // cuts can carry a weld.
                        case CutBase cutBase:
                            // A member cut carrying a weld is converted against the carried weld's main member.
                            var carried = cutBase is CutByMember ? cutCarried.ByCut.GetValueOrDefault(cutBase.Id) : null;
                            // For a carrying cut, a copy is converted with the cutter replaced by
                            // the carried weld's stored member, and with both weld slots set to
                            // copies of the kept weld that get fresh ids, so the two slots never
                            // share an id.
                            CutBase conversionSource = carried is null
                                ? cutBase
                                : (CutByMember)cutBase with
                                {
                                    CuttingObject = carried.Main,
                                    Weld = carried.Weld with { Id = Guid.NewGuid() },
                                    FlangeWeld = carried.Weld with { Id = Guid.NewGuid() },
                                };
                            // The import always goes through the scoped context, so the member
                            // dictionary is available.
                            var cutOp = ctx.Import<Connection.Operations.Operation>(conversionSource, scopedCtx);
                            // The source identity comes from the original cut, not from the
                            // substituted copy.
                            orderedOperations.Add(WithSourceIdentity(cutOp, cutBase));
                            break;

                        case BoltGrid boltGrid:
                        {
                            // Distinct part ids; a grid with no part list counts 0, and a part
                            // listed twice counts once.
                            var distinctParts = boltGrid.ConnectedParts?.Select(cp => cp.Id).Distinct().Count() ?? 0;
                            // Only bolt grids need two distinct parts; anchor and pin grids below
                            // are imported whatever their count.
                            if (distinctParts < 2)
                            {
                                _logger.BoltGridSkippedInsufficientConnectedParts(detectedConnection.Id, boltGrid.Id, distinctParts);
                                break;
                            }
                            var boltOp = ctx.Import<Connection.Operations.Operation>(boltGrid, scopedCtx);
                            // Plate operands are checked against the connection's plate ids before
                            // the counts are compared.
                            WarnIfGridOperandsForeign(detectedConnection.Name, boltGrid.Name, boltGrid.ConnectedParts, sourcePlateIds);
                            // Compares the source's distinct part count with the converted
                            // operation's item count.
                            WarnIfGridOperandsDropped(detectedConnection.Name, boltGrid.Name, distinctParts, boltOp);
                            orderedOperations.Add(WithSourceIdentity(boltOp, boltGrid));
                            break;
                        }

                        case AnchorGrid anchorGrid:
                        {
                            // Counted only for the dropped-operand warning; there is no minimum.
                            var distinctParts = anchorGrid.ConnectedParts?.Select(cp => cp.Id).Distinct().Count() ?? 0;
                            var anchorOp = ctx.Import<Connection.Operations.Operation>(anchorGrid, scopedCtx);
                            WarnIfGridOperandsForeign(detectedConnection.Name, anchorGrid.Name, anchorGrid.ConnectedParts, sourcePlateIds);
                            WarnIfGridOperandsDropped(detectedConnection.Name, anchorGrid.Name, distinctParts, anchorOp);
                            orderedOperations.Add(WithSourceIdentity(anchorOp, anchorGrid));
                            break;
                        }

                        case PinGrid pinGrid:
                        {
                            // Same handling as the anchor grid: no minimum part count, just the
                            // two warnings.
                            var distinctParts = pinGrid.ConnectedParts?.Select(cp => cp.Id).Distinct().Count() ?? 0;
                            var pinOp = ctx.Import<Connection.Operations.Operation>(pinGrid, scopedCtx);
                            WarnIfGridOperandsForeign(detectedConnection.Name, pinGrid.Name, pinGrid.ConnectedParts, sourcePlateIds);
                            WarnIfGridOperandsDropped(detectedConnection.Name, pinGrid.Name, distinctParts, pinOp);
                            orderedOperations.Add(WithSourceIdentity(pinOp, pinGrid));
                            break;
                        }

                        // A weld passes these checks in order: carried by a cut, part count, size,
                        // line decomposition, reach, operands and dedup; the first check that
                        // fails ends the visit.
                        case Weld unwelded:
                            // A weld carried by a cut was converted with that cut.
                            if (cutCarried.WeldIds.Contains(unwelded.Id))
                            {
                                break;
                            }
                            // A weld on a single part (or on none) welds nothing.
                            var partCount = DistinctPartCount(unwelded);
                            // For example, a weld that lists the same plate twice has one distinct
                            // part and is skipped.
                            if (partCount < 2)
                            {
                                _logger.WeldSkippedInsufficientConnectedParts(
                                    detectedConnection.Id, unwelded.Id, partCount);
                                NotTransfer(unwelded, UntransferredWeldReason.OnePart, $"{partCount} distinct parts");
                                break;
                            }
                            // Must come before the placedWelds lookup, because only welds with a
                            // throat were put in that dictionary.
                            if (!OperationConverterHelpers.HasThroat(unwelded))
                            {
                                _logger.WeldSkippedWithoutSize(
                                    detectedConnection.Name, unwelded.Name, DescribeWeldParts(unwelded));
                                NotTransfer(unwelded, UntransferredWeldReason.WithoutSize);
                                break;
                            }

                            // A decomposed weld drops as its line groups.
                            var placedWeld = placedWelds[unwelded.Id];
                            // The throat kept for the weld's dedup group, plus the name of the
                            // weld that carries it.
                            var (minThroat, surviving) = minThroatByWeldKey[BuildWeldDedupKey(placedWeld)];
                            // A weld the line resolver decomposed is handled per line group here
                            // and never reaches the single-weld path.
                            if (lineWeldsByWeldId.TryGetValue(unwelded.Id, out var lineWelds))
                            {
                                // Only the last detail of each kind is kept for the drop record.
                                string outOfReachDetail = null;
                                string notWeldableDetail = null;
                                foreach (var lineWeld in lineWelds)
                                {
                                    // Reach is measured on the line group's weld, while the log
                                    // describes the parts of the source weld.
                                    if (SkipWhenOutOfReach(detectedConnection.Name, unwelded, lineWeld.Weld, out var detail))
                                    {
                                        outOfReachDetail = detail;
                                        continue;
                                    }
                                    // A line group whose surface is a member is skipped, with no
                                    // tube-wall exception, unlike the single-weld path.
                                    if (lineWeld.Operands.SecondPlate is MemberTarget)
                                    {
                                        notWeldableDetail = $"edge={lineWeld.Operands.MemberOrPlate?.GetType().Name ?? "null"} surface=MemberTarget";
                                        _logger.WeldSkippedNotWeldable(
                                            detectedConnection.Name, unwelded.Name, DescribeWeldParts(unwelded), notWeldableDetail);
                                        continue;
                                    }
                                    // Each surviving line group becomes its own operation and
                                    // takes its identity from the line group's weld.
                                    orderedOperations.Add(WithSourceIdentity(
                                        WeldOperationFactory.BuildGroup(ctx, lineWeld.Weld, lineWeld.Operands, _logger, detectedConnection.Name),
                                        lineWeld.Weld));
                                    // The source weld counts as transferred once any one of its
                                    // groups is placed.
                                    transferred.Add(unwelded.Id);
                                }
                                // A weld that is in the dictionary but was left with no groups
                                // after merging is recorded as merged into another weld.
                                if (lineWelds.Count == 0)
                                {
                                    NotTransfer(unwelded, UntransferredWeldReason.MergedIntoAnotherWeld);
                                }
                                else if (!transferred.Contains(unwelded.Id))
                                {
                                    // If any group failed as not weldable, that reason wins over
                                    // out-of-reach for the whole weld.
                                    if (notWeldableDetail != null)
                                    {
                                        NotTransfer(unwelded, UntransferredWeldReason.NonDecomposableSection, notWeldableDetail);
                                    }
                                    else
                                    {
                                        NotTransfer(unwelded, UntransferredWeldReason.OutOfReach, outOfReachDetail);
                                    }
                                }
                                break;
                            }
                            // The single-weld path measures reach on the weld with corrected
                            // operands; an unmeasurable (NaN) gap does not skip it.
                            if (SkipWhenOutOfReach(detectedConnection.Name, placedWeld, placedWeld, out var singleDetail))
                            {
                                NotTransfer(unwelded, UntransferredWeldReason.OutOfReach, singleDetail);
                                break;
                            }
                            // The weld is placed at the thinnest throat of its dedup group.
                            var placedAtThroat = placedWeld with { Thickness = minThroat };
                            // Operands are resolved from the weld at its reduced throat, using the
                            // work-plane cuts, member entities and plate sets gathered above.
                            var operands = WeldOperationFactory.ResolveOperands(
                                ctx, placedAtThroat, _cssGeometryFactory, _logger, detectedConnection.Name, allWorkPlanes, memberGeometricEntities, registeredPlates, modifiedPlateIds);
                            // Both operands are needed; a surface on a member is only accepted on a tube wall.
                            if (operands.MemberOrPlate is null || operands.SecondPlate is null
                                || (operands.SecondPlate is MemberTarget && !operands.SurfaceIsTubeWall))
                            {
                                // The detail names the runtime types of both operands, or null,
                                // for the log and the drop record.
                                var detail = $"edge={operands.MemberOrPlate?.GetType().Name ?? "null"} surface={operands.SecondPlate?.GetType().Name ?? "null"}";
                                _logger.WeldSkippedNotWeldable(detectedConnection.Name, unwelded.Name, DescribeWeldParts(placedWeld), detail);
                                // An edge resolved against a member surface that is not a tube
                                // wall is recorded as a non-decomposable section; any other
                                // operand failure is recorded as not weldable.
                                NotTransfer(unwelded, operands.MemberOrPlate is not null && operands.SecondPlate is MemberTarget
                                    ? UntransferredWeldReason.NonDecomposableSection
                                    : UntransferredWeldReason.NotWeldable, detail);
                                break;
                            }
                            // Only the first weld of a dedup group is placed.
                            var dedupKey = BuildWeldDedupKey(placedWeld);
                            // The dedup check runs after the operand checks, so a weld dropped
                            // earlier claims no key; the first weld in component order to get this
                            // far wins.
                            if (seenWeldKeys.Contains(dedupKey))
                            {
                                _logger.WeldSkippedDuplicate(detectedConnection.Name, unwelded.Name);
                                NotTransfer(unwelded, UntransferredWeldReason.Duplicate);
                                break;
                            }
                            // Built with the thinnest throat of the group, whichever weld of the
                            // group is placed.
                            var weldOp = WeldOperationFactory.Build(ctx, placedAtThroat, operands, _logger, detectedConnection.Name);
                            orderedOperations.Add(WithSourceIdentity(weldOp, unwelded));
                            transferred.Add(unwelded.Id);
                            // The key is recorded only after the operation was built, so a build
                            // that throws leaves the key free for a later duplicate.
                            seenWeldKeys.Add(dedupKey);
                            // For example, with throats of 0.008 and 0.006 under one key, the
                            // 0.008 weld, if first, is placed at 0.006 and logged as reduced; the
                            // 0.006 weld then drops as a duplicate.
                            if (unwelded.Thickness > minThroat)
                                _logger.WeldDuplicateThroatReduced(detectedConnection.Name, unwelded.Name, surviving, unwelded.Thickness, minThroat);
                            break;

                        // Component kinds not matched above produce no operation.
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    _logger.OperationConversionThrew(
                        detectedConnection.Name, manufacturingComponent?.GetType().Name ?? "null",
                        $"componentId={manufacturingComponent?.Id}", ex);
                    // A weld that already produced an operation, such as a line group placed
                    // before the throw, is not also recorded as failed.
                    if (manufacturingComponent is Weld weldThatFailed && !transferred.Contains(weldThatFailed.Id))
                    {
                        NotTransfer(weldThatFailed, UntransferredWeldReason.ConversionFailed, ex.GetType().Name);
                    }
                }
            }

            // A stable sort by `OperationSortOrder.Get` keeps the relative order among
            // everything of the same lane; then the operations are named and their targets
            // re-pointed at the named operations.
            ConnectionDesign connectionDesign = null;
            // With no operations the connection gets a null design.
            if (orderedOperations.Count > 0)
            {
                // The explicit index tie-break makes the sort stable: lanes 2, 1, 2 at indexes 0,
                // 1, 2 come out as 1, 0, 2.
                orderedOperations = orderedOperations
                    .Select((op, idx) => (op, idx))
                    .OrderBy(x => Operations.OperationSortOrder.Get(x.op.Operation))
                    .ThenBy(x => x.idx)
                    .Select(x => x.op)
                    .ToList();

                // Kept index-parallel to orderedOperations, so entry i of each list refers to the
                // same operation.
                var operationList = orderedOperations.Select(o => o.Operation).ToList();
                OperationNaming.FillDefaultNames(operationList, null);
                // Needs unique operation ids, or ToDictionary throws.
                var namedById = operationList.ToDictionary(o => o.Id);
                for (int i = 0; i < orderedOperations.Count; i++)
                {
                    // The callback runs during this call, inside the same iteration, so i still
                    // names the operation being rebound when an outside target is logged.
                    orderedOperations[i] = orderedOperations[i] with
                    {
                        Operation = RebindPlateTargets(operationList[i], namedById, (target, referenced) =>
                            _logger.OperationTargetOutsideConnection(
                                detectedConnection.Name, operationList[i].Name, operationList[i].GetType().Name,
                                target.GetType().Name, referenced.GetType().Name, referenced.Id))
                    };
                }

                foreach (var designOperation in orderedOperations)
                {
                    _logger.OperationNamed(designOperation.Operation.GetType().Name, designOperation.Operation.Name);
                    // The context is told about the final operation, after naming and rebinding.
                    ctx.UpdateTarget(designOperation.Operation);
                }

                connectionDesign = new ConnectionDesign
                {
                    Operations = orderedOperations.ToEntityList()
                };
            }

            // Only members that converted to a connected member are listed; cutting members and
            // members converted to operations are not.
            var connection = new ConnectionEntity
            {
                Name = detectedConnection.Name,
                ReferencePoint = detectedConnection.ConnectionPoint,
                Members = connectedMembersInConnection.Select(pair => pair.Item2).ToEntityList(),
                Design = connectionDesign
            };
            // Counts come from the sorted list, so all counts are zero when there were no
            // operations.
            _logger.ConnectionConversionSummary(
                detectedConnection.Name,
                orderedOperations.Count,
                orderedOperations.Count(o => o.Operation is WeldOperation),
                orderedOperations.Count(o => o.Operation is StiffeningPlateOperation or NegativeVolumePlateOperation),
                orderedOperations.Count(o => o.Operation is BoltGridOperation or AnchorGridOperation or PinGridOperation),
                connectedMembersInConnection.Count);
            // Stores the drop list under the new connection's id, even when it is empty; does
            // nothing when no report was passed.
            untransferred?.Add(connection.Id, droppedWelds);
            _logger.ConnectionSucceeded(connection.Id, connection.Name, connection.Members.Count, connection.ReferencePoint.X, connection.ReferencePoint.Y, connection.ReferencePoint.Z);
            return connection;
        }

        /// <summary>
        /// Returns the source member name for the ordering of the work-plane groups, or an empty
        /// string when the id is not among the connected members.
        /// </summary>
        private static string MemberName(Guid memberId, List<(DetectedMember Detected, ConnectedMember)> connectedMembers)
        {
            var member = connectedMembers.FirstOrDefault(i => i.Detected.Member.Id == memberId);
            // A default tuple (null, null) means FirstOrDefault found no match.
            return member is (null, null) ? string.Empty : member.Detected.Member.Name;
        }

        /// <summary>
        /// Builds the restoring end cut of every non-continuous connected member end that needs one.
        /// </summary>
        private List<CutByWorkPlane> BuildBodyRestoreCuts(
            DetectedConnection detectedConnection,
            List<(DetectedMember Detected, ConnectedMember)> connectedMembers,
            FabricationHold fabricationHold)
        {
            var cuts = new List<CutByWorkPlane>();
            // Pairs each detection entry with its converted member, whose end normalization feeds
            // the restore check.
            foreach (var (detected, cm) in connectedMembers)
            {
                // Continuous members never get a restore cut.
                if (detected.IsContinuous) continue;
                // A null result means this member end needs no restoring.
                if (MemberEndBodyRestore.For(detected.Member, cm.Member.StartNormalization, cm.Member.EndNormalization, fabricationHold, detectedConnection.ConnectionPoint) is not { } restore)
                    continue;
                cuts.Add(MemberEndBodyRestore.BuildCut(detected.Member, restore));
                // Logs which end was restored and the values the restore result carries.
                _logger.MemberEndBodyRestored(detected.Member.Name, restore.AtStart ? "start" : "end", restore.Grew, restore.OffBy, restore.OffJoint);
            }
            return cuts;
        }

        /// <summary>
        /// The axis endpoints of the connected member with <paramref name="memberId"/>;
        /// <c>false</c> when the member is not in the list or has no axis.
        /// </summary>
        private static bool TryGetMemberAxisEndpoints(Guid memberId, List<(DetectedMember Detected, ConnectedMember)> connectedMembers, out Point3D start, out Point3D end)
        {
            // Out values are set first, because the early return leaves them at default.
            start = default;
            end = default;
            var m = connectedMembers.FirstOrDefault(i => i.Detected.Member.Id == memberId);
            // A default tuple means the member is not a connected member of this connection.
            if (m is (null, null)) return false;
            return WorkPlaneCutOrdering.TryGetMemberAxis(m.Detected.Member, out start, out end);
        }

        /// <summary>
        /// Intersects the work plane with the infinite line through the member axis; returns null
        /// when no axis is known or the line is degenerate or parallel to the plane.
        /// </summary>
        private static Point3D? ProjectOntoMemberAxis(WorkPlane workPlane, Guid memberId, List<(DetectedMember Detected, ConnectedMember)> connectedMembers)
        {
            if (!TryGetMemberAxisEndpoints(memberId, connectedMembers, out var start, out var end)) return null;
            // Unit direction of the axis.
            double dx = end.X - start.X, dy = end.Y - start.Y, dz = end.Z - start.Z;
            double len = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            // A zero-length axis has no direction.
            if (len < 1e-9) return null;
            dx /= len; dy /= len; dz /= len;

            var normal = workPlane.NormalVector;
            var planePoint = workPlane.PlanePoint;
            // Dot product of axis direction and plane normal; near zero means the axis runs
            // parallel to the plane.
            double denom = dx * normal.X + dy * normal.Y + dz * normal.Z;
            if (Math.Abs(denom) < 1e-9) return null;

            // t = ((P − S)·n) / (d·n); the normal need not be unit length, because its scale
            // cancels out. Example: axis from (0,0,0) to (10,0,0) and plane point (4,1,2) with
            // normal (1,0,0) give t = 4 and the point (4,0,0).
            double t = ((planePoint.X - start.X) * normal.X +
                        (planePoint.Y - start.Y) * normal.Y +
                        (planePoint.Z - start.Z) * normal.Z) / denom;
            // t is not clamped, so the point may lie beyond either axis endpoint.
            return new Point3D(start.X + t * dx, start.Y + t * dy, start.Z + t * dz);
        }

        /// <summary>
        /// Warns about every plate operand of a fastener grid that is not a plate of the connection.
        /// </summary>
        internal void WarnIfGridOperandsForeign(string connectionName, string operationName, IEnumerable<Entity> connectedParts, HashSet<Guid> connectionPlateIds)
        {
            // A grid without a part list raises no warning.
            if (connectedParts == null)
                return;
            // Only plate operands are checked; member operands are not.
            foreach (var plate in connectedParts.OfType<Plate>())
            {
                // The warning reports the plate's source id, not its entity id.
                if (!connectionPlateIds.Contains(plate.Id))
                    _logger.FastenerGridForeignPlateOperand(connectionName, operationName, plate.SourceId);
            }
        }

        /// <summary>
        /// Warns when a converted fastener grid connects fewer items than its source had parts.
        /// </summary>
        private void WarnIfGridOperandsDropped(string connectionName, string operationName, int sourcePartCount, Connection.Operations.Operation op)
        {
            // Operation types other than the three grid types count as complete, so they never
            // warn.
            int convertedCount = op switch
            {
                BoltGridOperation boltGrid => boltGrid.ConnectedItems.Count,
                AnchorGridOperation anchorGrid => anchorGrid.ConnectedItems.Count,
                PinGridOperation pinGrid => pinGrid.ConnectedItems.Count,
                _ => sourcePartCount,
            };
            // For example, three distinct source parts but two converted items logs one warning.
            if (convertedCount < sourcePartCount)
                _logger.FastenerGridMissingOperands(connectionName, operationName, sourcePartCount, convertedCount);
        }

        /// <summary>
        /// A comma-separated list of part names for log messages; parts that are neither plates nor
        /// members show their type name.
        /// </summary>
        private static string DescribeWeldParts(Weld weld)
        {
            // A weld without a part list gives an empty string.
            return string.Join(", ", (weld.ConnectedParts ?? []).Select(p => p switch
            {
                Plate plate => plate.Name,
                Member member => member.Name,
                _ => p.GetType().Name,
            }));
        }

        /// <summary>
        /// Counts distinct part ids, and 0 when the weld has no part list.
        /// </summary>
        private static int DistinctPartCount(Weld weld)
        {
            return weld.ConnectedParts?.Select(cp => cp.Id).Distinct().Count() ?? 0;
        }

        #region WELDS
        /// <summary>
        /// <c>true</c> (and a detail string) when the measured weld's gap exceeds the reach tolerance,
        /// <c>false</c> otherwise.
        /// </summary>
        private bool SkipWhenOutOfReach(string connectionName, Weld weld, Weld measured, out string detail)
        {
            // Detail stays null whenever the weld is not skipped.
            detail = null;
            double reachGap = WeldReachGap(measured);
            // Written as a negated greater-than so that a NaN gap, which has no member or cannot
            // be measured, never causes a skip.
            if (!(reachGap > WeldOperandReachTolerance))
                return false;

            // Invariant culture keeps the decimal point fixed in the detail text, as in "gap 0.007
            // m, tolerance 0.005 m".
            detail = string.Create(CultureInfo.InvariantCulture, $"gap {reachGap} m, tolerance {WeldOperandReachTolerance} m");
            // The measured weld's name is logged, while the parts are described from the other
            // weld argument.
            _logger.WeldSkippedOperandsOutOfReach(
                connectionName, measured.Name, DescribeWeldParts(weld), reachGap, WeldOperandReachTolerance);
            return true;
        }

        /// <summary>
        /// The line groups of every weld on at least two parts that no cut carries, merged per weld id.
        /// </summary>
        private Dictionary<Guid, List<WeldLineGroup>> ResolveLineWelds(
            IConverterContext<Entity, Entity> ctx,
            DetectedConnection detectedConnection,
            IReadOnlyDictionary<Guid, Entity> memberGeometricEntities,
            IReadOnlySet<Guid> carriedWeldIds)
        {
            // Flat list of weld id and line group pairs, merged at the end.
            var entries = new List<(Guid WeldId, WeldLineGroup Group)>();
            // Considers all welds, sized or not; the size check happens later in Convert.
            foreach (var weld in detectedConnection.ManufacturingComponents.OfType<Weld>())
            {
                // A weld a cut carries is converted with that cut.
                if (DistinctPartCount(weld) < 2 || carriedWeldIds.Contains(weld.Id))
                    continue;
                // A throwing weld is logged and left out of the result, so Convert handles it by
                // the single-weld path.
                try
                {
                    // A null result from the resolver is treated as no groups.
                    var groups = WeldLineResolver.Resolve(
                        ctx, weld, _cssGeometryFactory, _logger, detectedConnection.Name, memberGeometricEntities) ?? Array.Empty<WeldLineGroup>();
                    entries.AddRange(groups.Select(group => (weld.Id, group)));
                }
                catch (Exception ex)
                {
                    _logger.OperationConversionThrew(
                        detectedConnection.Name, "Weld", $"componentId={weld.Id}", ex);
                }
            }
            // The merge turns the flat entries into the per-weld-id dictionary that Convert reads.
            return WeldLineMerge.Merge(entries, _logger, detectedConnection.Name);
        }

        /// <summary>
        /// The all-around welds on two tubes that a single cut of the branch carries, resolved once.
        /// </summary>
        /// <remarks>
        /// A cut claimed by welds with different dedup keys carries none of them; welds without
        /// a size give way to a sized weld claiming the same cut.
        /// </remarks>
        /// <param name="detectedConnection">The connection being converted.</param>
        /// <param name="throatOf">The kept throat of a weld, from the pass that reduces duplicates.</param>
        internal CutCarriedWelds ResolveWeldsCarriedByCuts(DetectedConnection detectedConnection, Func<Weld, double> throatOf)
        {
            // Per cut id: the cut, the tube stored as its main member, and the welds that claim
            // it.
            var byCut = new Dictionary<Guid, (CutByMember Cut, Member Main, List<Weld> Candidates)>();
            foreach (var weld in detectedConnection.ManufacturingComponents.OfType<Weld>())
            {
                // Only sized welds that run all around between two tubes can be carried by a cut.
                if (!OperationConverterHelpers.HasThroat(weld) || !TubeSaddleWeld.IsAllAroundOnTubes(weld, out var mainTube, out var otherTube))
                    continue;
                // Looks for cuts of the branch by the other tube among the connection's
                // components.
                var carriers = TubeSaddleWeld.CutsOfTheBranch(detectedConnection.ManufacturingComponents, mainTube, otherTube);
                // A weld is carried only if exactly one cut fits; no cut, or several, leaves it to
                // the normal weld path.
                if (carriers.Count != 1)
                {
                    _logger.WeldNotCarriedByCut(detectedConnection.Name, weld.Name,
                        carriers.Count == 0
                            ? "no cut of the branch by the other tube"
                            : "several cuts of the branch fit");
                    continue;
                }
                // The first weld that claims a cut creates its entry and stores otherTube as the
                // member the cut is later converted against.
                if (!byCut.TryGetValue(carriers[0].Id, out var carried))
                    byCut[carriers[0].Id] = carried = (carriers[0], otherTube, new List<Weld>());
                carried.Candidates.Add(weld);
            }

            var resolved = new Dictionary<Guid, CarriedWeld>();
            var carriedIds = new HashSet<Guid>();
            // Each claimed cut is resolved once, from all its candidates together.
            foreach (var (cut, main, candidates) in byCut.Values)
            {
                // If any candidate has a positive thickness, only those count; otherwise all
                // candidates stay, so sized is never empty.
                var sized = candidates.Exists(weld => weld.Thickness > 0)
                    ? candidates.FindAll(weld => weld.Thickness > 0)
                    : candidates;
                // Unsized candidates that lost to a sized one are logged; they are not marked
                // carried and go on through the normal weld path.
                foreach (var weld in candidates.Except(sized))
                    _logger.WeldNotCarriedByCut(detectedConnection.Name, weld.Name, "a weld with a size claims the same cut");

                // The keys here are built from the welds as listed in the set, not from the
                // corrected copies.
                if (sized.Select(BuildWeldDedupKey).Distinct(StringComparer.Ordinal).Count() > 1)
                {
                    foreach (var weld in sized)
                        _logger.WeldNotCarriedByCut(detectedConnection.Name, weld.Name, "another weld claims the same cut");
                    // A contested cut carries nothing, and its welds stay with the normal weld
                    // path.
                    continue;
                }
                // The first remaining weld stands for the cut, with its throat replaced by the
                // kept throat of its dedup group.
                resolved[cut.Id] = new CarriedWeld(sized[0] with { Thickness = throatOf(sized[0]) }, main);
                // Every remaining weld shares one key, so all of them are marked carried and none
                // of them produces its own weld operation.
                foreach (var weld in sized)
                {
                    carriedIds.Add(weld.Id);
                    _logger.WeldCarriedByCut(detectedConnection.Name, weld.Name, cut.Name);
                }
            }
            // Both parts are read by Convert: the per-cut entries by the cut arm, and the id set
            // by the line resolution and the weld arm.
            return new CutCarriedWelds(resolved, carriedIds);
        }

        /// <summary>
        /// Smallest surface gap between the weld and any connected member, or NaN when a
        /// member's gap cannot be measured or the weld connects no member.
        /// </summary>
        private double WeldReachGap(Weld weld)
        {
            // Stays NaN when the weld connects no member.
            double gap = double.NaN;
            bool anyMember = false;
            foreach (var entity in weld.ConnectedParts ?? [])
            {
                // Plates and other non-member parts do not count toward the gap.
                if (entity is not Member member)
                    continue;
                var surfaceGap = OperationConverterHelpers.WeldMemberSurfaceGap(member, weld, _cssGeometryFactory);
                // One unmeasurable member makes the whole result NaN, so a NaN is never mixed into
                // the minimum.
                if (double.IsNaN(surfaceGap))
                {
                    gap = double.NaN;
                    break;
                }
                // The first member sets the gap and each later one can only lower it; for example,
                // gaps of 0.003 and 0.008 give 0.003.
                gap = anyMember ? Math.Min(gap, surfaceGap) : surfaceGap;
                anyMember = true;
            }
            return gap;
        }

        /// <summary>
        /// Wraps an operation with its source's source id and original model id; IsGenerated keeps
        /// its default.
        /// </summary>
        private static ConnectionDesignOperation WithSourceIdentity(Connection.Operations.Operation operation, SourceComponent source) => new()
        {
            Operation = operation,
            SourceId = source.SourceId,
            OriginalModelId = source.OriginalModelId,
        };

        /// <summary>
        /// Dedup key over the weld's distinct operand ids, its undirected path and its weld type;
        /// the throat is not part of the key.
        /// </summary>
        private static string BuildWeldDedupKey(Weld weld)
        {
            // Part ids are de-duplicated and sorted, so part order and repeated parts do not
            // change the key.
            string ids = string.Join(",", (weld.ConnectedParts ?? Enumerable.Empty<Entity>())
                .Select(p => p.Id).Distinct().OrderBy(id => id));
            // Rounding to four decimals lets endpoints that differ only past that place share a
            // key.
            static string Pt(Point3D p) => $"{Math.Round(p.X, 4)};{Math.Round(p.Y, 4)};{Math.Round(p.Z, 4)}";
            string a = Pt(weld.Start), b = Pt(weld.End);
            // Endpoints are put in ordinal order, so a weld drawn from A to B and one from B to A
            // give the same path.
            string path = string.CompareOrdinal(a, b) <= 0 ? $"{a}|{b}" : $"{b}|{a}";
            // Parts, path and weld type are separated by '#'; the throat is deliberately left out,
            // so welds that differ only in size collide.
            return $"{ids}#{path}#{weld.WeldType}";
        }
        #endregion
        #region FindMemberEntities
        /// <summary>
        /// The operation a target points at, whatever its target class.
        /// </summary>
        private static Operation ReferencedOperation(TargetBase target)
        {
            // Returns null for any target kind not listed, and RebindTarget then leaves such
            // targets as they are.
            return target switch
            {
                PlateTarget plate => plate.Operation,
                StiffeningMemberPlateTarget stiffeningPlate => stiffeningPlate.Operation,
                StiffeningMemberTarget stiffening => stiffening.Operation,
                StubMemberPlateTarget stubPlate => stubPlate.Operation,
                NegativeVolumeMemberPlateTarget negativeVolumePlate => negativeVolumePlate.Operation,
                NegativeVolumeMemberTarget negativeVolume => negativeVolume.Operation,
                WorkPlaneTarget workPlaneTarget => workPlaneTarget.Operation,
                _ => null,
            };
        }

        /// <summary>
        /// Re-points every target of the operation at the named operation with the same id.
        /// </summary>
        private static Operation RebindPlateTargets(Operation op, IReadOnlyDictionary<Guid, Operation> namedById, Action<TargetBase, Operation> onOutside)
        {
            // Each arm returns the original operation instance when none of its targets changed,
            // so unchanged operations are not copied.
            switch (op)
            {
                case WeldOperation weld:
                    var memberOrPlate = RebindTarget(weld.MemberOrPlate, namedById, onOutside);
                    var secondPlate = RebindTarget(weld.SecondPlate, namedById, onOutside);
                    // Weld operations carry two targets, and both are rebound.
                    return ReferenceEquals(memberOrPlate, weld.MemberOrPlate) && ReferenceEquals(secondPlate, weld.SecondPlate) ? weld : weld with { MemberOrPlate = memberOrPlate, SecondPlate = secondPlate };
                case BoltGridOperation boltGrid:
                    // The three grid types differ only in their concrete record type, so one
                    // generic helper covers them.
                    return RebindList(boltGrid, boltGrid.ConnectedItems, namedById, onOutside, (o, items) => o with { ConnectedItems = items });
                case AnchorGridOperation anchorGrid:
                    return RebindList(anchorGrid, anchorGrid.ConnectedItems, namedById, onOutside, (o, items) => o with { ConnectedItems = items });
                case PinGridOperation pinGrid:
                    return RebindList(pinGrid, pinGrid.ConnectedItems, namedById, onOutside, (o, items) => o with { ConnectedItems = items });
                // Plate cuts rebind their modified object and their cutting target.
                case PlateCutOperation plateCut:
                    var modifiedObject = RebindTarget(plateCut.ModifiedObject, namedById, onOutside);
                    var cutBy = RebindTarget(plateCut.CutBy, namedById, onOutside);
                    return ReferenceEquals(modifiedObject, plateCut.ModifiedObject) && ReferenceEquals(cutBy, plateCut.CutBy)
                        ? plateCut
                        : plateCut with { ModifiedObject = modifiedObject, CutBy = cutBy };
                // Member cuts rebind their member and their cutting target.
                case CutOperation cut:
                    var member = RebindTarget(cut.Member, namedById, onOutside);
                    var cuttingTarget = RebindTarget(cut.CutBy, namedById, onOutside);
                    return ReferenceEquals(member, cut.Member) && ReferenceEquals(cuttingTarget, cut.CutBy)
                        ? cut
                        : cut with { Member = (MemberTargetBase)member, CutBy = cuttingTarget };
                // Operations without rebindable targets pass through unchanged.
                default:
                    return op;
            }
        }

        /// <summary>
        /// Rebinds each item of a grid's target list, and builds a new list and operation only if
        /// some item changed.
        /// </summary>
        private static T RebindList<T>(T op, EntityList<TargetBase> items, IReadOnlyDictionary<Guid, Operation> namedById, Action<TargetBase, Operation> onOutside, Func<T, EntityList<TargetBase>, T> withItems)
            where T : Operation
        {
            // Materialized once, so it can be compared with the original list position by
            // position.
            var rebinding = items.Select(target => RebindTarget(target, namedById, onOutside)).ToList();
            // A reference check per index; all items unchanged means the original operation is
            // returned.
            if (!rebinding.Where((target, i) => !ReferenceEquals(target, items[i])).Any())
                return op;

            // The callback sets the new list on a copy of the operation.
            return withItems(op, EntityList.CreateRange(rebinding));
        }

        /// <summary>
        /// Returns <paramref name="target"/> pointed at the named operation <b>with the same
        /// id</b> when that operation is a different instance than the one referenced. The
        /// target kind decides which operation type it accepts, so every kind has its own arm.
        /// </summary>
        private static TargetBase RebindTarget(TargetBase target, IReadOnlyDictionary<Guid, Operation> namedById, Action<TargetBase, Operation> onOutside)
        {
            // A null target, or one that points at no operation, passes through.
            var referenced = target is null ? null : ReferencedOperation(target);
            if (referenced is null)
                return target;
            // Lookup by id in the named operations of this connection.
            if (!namedById.TryGetValue(referenced.Id, out var converted))
            {
                // Not in the connection: the target keeps its original operation and the
                // caller is told about it.
                onOutside(target, referenced);
                // The outside target is reported and kept as it was.
                return target;
            }

            // Already pointing at the named instance: nothing to change.
            if (ReferenceEquals(converted, referenced))
                return target;

            // Each arm accepts only the operation type its target kind holds; a named operation of
            // another type leaves the target as it was without a log, while a plate target accepts
            // any operation.
            return target switch
            {
                PlateTarget plate => plate with { Operation = converted },
                StiffeningMemberPlateTarget stiffeningPlate when converted is StiffeningMemberOperation op => stiffeningPlate with { Operation = op },
                StubMemberPlateTarget stubPlate when converted is StubOperation op => stubPlate with { Operation = op },
                NegativeVolumeMemberPlateTarget negativeVolumePlate when converted is NegativeVolumeMemberOperation op => negativeVolumePlate with { Operation = op },
                WorkPlaneTarget workPlaneTarget when converted is WorkPlaneOperation op => workPlaneTarget with { Operation = op },
                NegativeVolumeMemberTarget negativeVolume when converted is NegativeVolumeMemberOperation op => negativeVolume with { Operation = op },
                StiffeningMemberTarget stiffening when converted is StiffeningMemberOperation op => stiffening with { Operation = op },
                _ => target,
            };
        }
        #endregion

        /// <summary>
        /// A weld kept for a cut, already at its kept throat, together with the member the cut is
        /// converted against.
        /// </summary>
        internal sealed record CarriedWeld(Weld Weld, Member Main);
        /// <summary>
        /// Carried welds per cut id, plus the ids of every weld a cut carries, which is wider than
        /// one weld per cut.
        /// </summary>
        internal sealed record CutCarriedWelds(IReadOnlyDictionary<Guid, CarriedWeld> ByCut, IReadOnlySet<Guid> WeldIds);
        #endregion
    }
}
