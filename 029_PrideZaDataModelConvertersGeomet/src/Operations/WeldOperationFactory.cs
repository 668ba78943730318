/*
 * Turns one source weld into a WeldOperation in two stages. ResolveOperands corrects the plate
 * operands and orders them into an edge part and a surface part. It converts each part into a
 * connection target and picks a placement. Build or BuildGroup then obtains the weld data and
 * passes it with those operands to Assemble. Each guarded step logs its step name through the
 * connection logger and rethrows, so callers still receive the original exception. A tube-wall
 * reading found while ordering the operands becomes the first plate edge index and a flag on the
 * resulting Operands.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>Builds connection targets for weld operands.</summary>
internal static class WeldOperandTargets
{
    /// <summary>
    /// Only these two resolved types get a plate-level target; any other resolved entity gets a
    /// plain target from BuildOperandTarget.
    /// </summary>
    internal static bool HasMemberPlateTarget(Entity resolved)
        => resolved is PrideZa.DataModel.Geometric.Entities.ConnectedMember
            or StiffeningMemberOperation;

    /// <summary>
    /// Returns null when there is no source part or when it cannot be resolved; otherwise it
    /// returns a plate-level target or a whole-entity target.
    /// </summary>
    internal static PrideZa.DataModel.Connection.Targets.TargetBase? BuildOperandTarget(
        IConverterContext<Entity, Entity> ctx,
        Entity? sourcePart,
        Weld weld,
        ISourceCrossSectionGeometryFactory geometryFactory,
        IReadOnlyDictionary<Guid, Entity>? memberGeometricEntities)
    {
        if (sourcePart == null)
        {
            return null;
        }

        // Members resolve through the supplied member geometry map; every other part is imported
        // through the converter context.
        var resolved = sourcePart is Member sm
            ? WeldEdgeSurfaceOrder.ResolveMember(sm, memberGeometricEntities)
            : ctx.Import<Entity>(sourcePart)!;
        if (resolved == null)
        {
            return null;
        }

        if (sourcePart is Member m && HasMemberPlateTarget(resolved))
        {
            // The plate index comes from the source member and the weld, with a flag saying
            // whether the resolved entity is a stiffening member operation.
            int pathPlateIndex = OperationConverterHelpers.ComputeWeldMemberPlateIndex(
                m,
                weld,
                geometryFactory,
                resolved is StiffeningMemberOperation);
            // A negative index means no member plate was classified for this weld, so the target
            // covers the whole resolved entity. For example, index 2 yields a fastener target on
            // plate 2, while index -1 yields a plain target.
            if (pathPlateIndex < 0)
            {
                return OperationConverterHelpers.CreateTarget(resolved);
            }

            return OperationConverterHelpers.CreateFastenerTarget(resolved, pathPlateIndex);
        }

        return OperationConverterHelpers.CreateTarget(resolved);
    }
}

/// <summary>Resolves weld operands and assembles a <see cref="WeldOperation"/>.</summary>
public static class WeldOperationFactory
{
    /// <summary>Resolved operands + placement for one weld.</summary>
    public sealed record Operands(
        PrideZa.DataModel.Connection.Targets.TargetBase MemberOrPlate,
        PrideZa.DataModel.Connection.Targets.TargetBase SecondPlate,
        WeldPlacement Placement,
        IReadOnlyList<int>? FirstPlateEdgeIndex = null,
        (double BeginOffset, double EndOffset)? PartialExtent = null)
    {
        /// <summary>True when the surface operand's strip is the tube wall.</summary>
        internal bool SurfaceIsTubeWall { get; init; }
    }

    /// <summary>Resolves transform + placement for a resolved weld group.</summary>
    public static Operands ResolveOperands(
        IConverterContext<Entity, Entity> ctx,
        Weld weld,
        ISourceCrossSectionGeometryFactory geometryFactory,
        IConnectionConverterLogger logger,
        string connectionName,
        IReadOnlyList<CutByWorkPlane> connectionCuts,
        IReadOnlyDictionary<Guid, Entity>? memberGeometricEntities = null,
        IReadOnlyList<Plate>? connectionPlates = null,
        IReadOnlySet<Guid>? cutPlateIds = null)
    {
        // Correct the operand geometry before resolving the order and the
        // placement, so both see the governing geometry.
        var connectionPlatesList = WeldEdgeSurfaceOrder.CorrectPlateOperandsByGeometry(weld,
            connectionPlates, logger, connectionName);
        // These are the corrected plates, and they feed the edge/surface ordering below.
        var operandA = connectionPlatesList.Item1;
        var operandB = connectionPlatesList.Item2;

        Entity edge;
        Entity surface;
        TubeWallWeld.Reading? tubeWallReading;
        try
        {
            // This call also fills tubeWallReading. When it is non-null, the result is flagged as
            // a tube-wall weld and its edge index is used as the first plate edge index.
            var resolvedResult = WeldEdgeSurfaceOrder.ResolveEdgeSurfaceOrder(
                operandA,
                operandB,
                weld,
                geometryFactory,
                connectionCuts,
                memberGeometricEntities,
                logger,
                connectionName,
                cutPlateIds,
                out tubeWallReading);
            edge = resolvedResult.Item1;
            surface = resolvedResult.Item2;
        }
        catch (Exception ex)
        {
            // The step name identifies which stage failed for this weld; throw; keeps the original
            // exception and stack trace.
            logger.WeldBuildThrew(connectionName, weld.Name, "ResolveEdgeSurfaceOrder", ex);
            throw;
        }

        PrideZa.DataModel.Connection.Targets.TargetBase edgeTarget;
        try
        {
            // The edge and surface targets are built in separate try blocks so the failure log
            // names the operand that failed.
            edgeTarget = WeldOperandTargets.BuildOperandTarget(ctx, edge, weld, geometryFactory, memberGeometricEntities)!;
        }
        catch (Exception ex)
        {
            logger.WeldBuildThrew(connectionName, weld.Name, "BuildOperandTarget(edge)", ex);
            throw;
        }

        PrideZa.DataModel.Connection.Targets.TargetBase surfaceTarget;
        try
        {
            surfaceTarget = WeldOperandTargets.BuildOperandTarget(ctx, surface, weld, geometryFactory, memberGeometricEntities)!;
        }
        catch (Exception ex)
        {
            logger.WeldBuildThrew(connectionName, weld.Name, "BuildOperandTarget(surface)", ex);
            throw;
        }

        // Logged once both targets exist, pairing each source part with the target it produced.
        logger.WeldOperandsBuilt(
            connectionName,
            weld.Name,
            DescribePart(edge),
            DescribePart(surface),
            DescribeTarget(edgeTarget),
            DescribeTarget(surfaceTarget));

        WeldPlacement placement;
        try
        {
            // Placement is worked out from the source edge and surface parts, not from the targets
            // built above.
            placement = WeldPlacementResolver.ResolvePlacement(
                edge,
                surface,
                weld,
                geometryFactory,
                memberGeometricEntities,
                logger,
                connectionName);
        }
        catch (Exception ex)
        {
            logger.WeldBuildThrew(connectionName, weld.Name, "ResolvePlacement", ex);
            throw;
        }

        // Without a tube-wall reading, FirstPlateEdgeIndex stays null and Assemble defaults it to
        // [1].
        if (tubeWallReading != null)
        {
            return new Operands(edgeTarget, surfaceTarget, placement,
                    new[] { tubeWallReading.EdgeIndex })
                { SurfaceIsTubeWall = true };
        }

        return new Operands(edgeTarget, surfaceTarget, placement);
    }

    /// <summary>Assembles a resolved weld into a <see cref="WeldOperation"/>.</summary>
    public static WeldOperation Build(
        IConverterContext<Entity, Entity> ctx,
        Weld weld,
        Operands operands,
        IConnectionConverterLogger logger,
        string connectionName)
    {
        PrideZa.DataModel.Materials.Welding.WeldData weldData;
        try
        {
            // Build imports the weld whole, whereas BuildGroup derives its weld data from a
            // resolved copy.
            weldData = ctx.Import<PrideZa.DataModel.Materials.Welding.WeldData>(weld)!;
        }
        catch (Exception ex)
        {
            logger.WeldBuildThrew(connectionName, weld.Name, "Import<WeldData>", ex);
            throw;
        }

        return Assemble(weld, operands, weldData);
    }

    /// <summary>
    /// Builds a weld group: creates its weld data from the group weld with
    /// its fillet side resolved (<see cref="WeldConverter.CreateWeldData"/>)
    /// instead of importing the weld whole.
    /// </summary>
    internal static WeldOperation BuildGroup(
        IConverterContext<Entity, Entity> ctx,
        Weld groupWeld,
        Operands operands,
        IConnectionConverterLogger logger,
        string connectionName)
    {
        PrideZa.DataModel.Materials.Welding.WeldData weldData;
        string? skipMessage;
        try
        {
            // A with-expression copy that carries the resolved fillet side; groupWeld itself is
            // not modified.
            var resolvedGroup = groupWeld with
            {
                WeldType = WeldFilletSide.Resolve(groupWeld)
            };
            // The first out value is discarded. skipMessage is checked below and only triggers a
            // log entry, not an abort.
            weldData = WeldConverter.CreateWeldData(ctx, resolvedGroup, out _, out skipMessage);
        }
        catch (Exception ex)
        {
            logger.WeldBuildThrew(connectionName, groupWeld.Name, "CreateWeldData", ex);
            throw;
        }

        if (skipMessage != null)
        {
            // Logged as an approximation; the weld still exports.
            logger.WeldIntermittentApproximated(connectionName, groupWeld.Name, skipMessage);
        }

        return Assemble(groupWeld, operands, weldData);
    }

    /// <summary>
    /// SecondPlateEdgeIndex is 1 for member-end placement and 0 otherwise. With a partial extent,
    /// the weld data is rebuilt as intermittent data carrying that extent. Length and Gap are
    /// copied only when the imported data is already intermittent, and are 0 otherwise. For
    /// example, plain weld data with extent (10, 20) gives Length 0, Gap 0, BeginOffset 10 and
    /// EndOffset 20.
    /// </summary>
    private static WeldOperation Assemble(
        Weld weld,
        Operands operands,
        PrideZa.DataModel.Materials.Welding.WeldData weldData) =>
        new()
        {
            Name = weld.Name,
            IsActive = true,
            Placement = operands.Placement,
            MemberOrPlate = operands.MemberOrPlate,
            FirstPlateEdgeIndex = operands.FirstPlateEdgeIndex ?? [1],
            SecondPlate = operands.SecondPlate,
            SecondPlateEdgeIndex = operands.Placement == WeldPlacement.MemberEnd ? 1 : 0,
            Weld = operands.PartialExtent is { } extent
                ? new PrideZa.DataModel.Materials.Welding.IntermittentWeldData
                {
                    Size = weldData.Size,
                    Type = weldData.Type,
                    Material = weldData.Material,
                    Length = (weldData as PrideZa.DataModel.Materials.Welding.IntermittentWeldData)?.Length ?? 0,
                    Gap = (weldData as PrideZa.DataModel.Materials.Welding.IntermittentWeldData)?.Gap ?? 0,
                    BeginOffset = extent.BeginOffset,
                    EndOffset = extent.EndOffset
                }
                : weldData
        };

    /// <summary>
    /// Short labels for the operand log line; any other entity type falls back to its runtime type
    /// name.
    /// </summary>
    internal static string DescribePart(Entity? part)
        => part switch
        {
            null => "null",
            Plate plate => $"Plate:{plate.Name}",
            Member member => $"Member:{member.Name}",
            _ => part.GetType().Name
        };

    /// <summary>
    /// Targets that carry a plate index show it; any other target logs only its type name.
    /// </summary>
    internal static string DescribeTarget(PrideZa.DataModel.Connection.Targets.TargetBase? target)
        => target switch
        {
            null => "null",
            PrideZa.DataModel.Connection.Targets.MemberPlateTarget mt => $"MemberPlateTarget(PlateIndex={mt.PlateIndex})",
            PrideZa.DataModel.Connection.Targets.PlateTarget pt => $"PlateTarget(PlateIndex={pt.PlateIndex})",
            _ => target.GetType().Name,
        };
}
