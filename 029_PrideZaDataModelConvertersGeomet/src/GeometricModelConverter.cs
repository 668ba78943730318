/*
 * Builds a geometric model from a physical source model plus a connection mapping, importing each
 * entity through the shared converter context. ConvertInternal first pre-imports plates for every
 * mapped connection. It then builds one fabrication hold from all manufacturing components and
 * converts every connection against it. Next it imports members, unassigned operations,
 * cross-sections, fasteners and materials. Afterwards it reports unassigned welds and appends
 * concrete and welding materials found inside the built model, skipping any Id already listed.
 * Start, success (with elapsed time and counts) and failure are logged.
 */
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.HeadedStudGrade;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using System.Diagnostics;
using BoltAssembly = PrideZa.DataModel.Connection.Fasteners.BoltAssembly;
using Pin = PrideZa.DataModel.Connection.Fasteners.Pin;

namespace PrideZa.DataModel.Converters.Geometric;

/// <summary>
/// Converts the physical source model entity into a GeometricModel entity; the connection work is
/// delegated to the injected ConnectionConverter.
/// </summary>
public class GeometricModelConverter
    : ModelItemConverter<SourceModelPhysical, Entity, GeometricModel, Entity>
{
    private readonly IGeometricModelConverterLogger _logger;
    private readonly ConnectionConverter _connectionConverter;

    public GeometricModelConverter(
        IGeometricModelConverterLogger logger,
        ConnectionConverter connectionConverter)
    {
        _logger = logger;
        _connectionConverter = connectionConverter;
    }

    protected override Entity ConvertInternal(
        IConverterContext<Entity, Entity> ctx,
        Entity obj,
        object? additionalData = null)
    {
        // A null obj reaches the throw, and an obj of another type fails the cast with
        // InvalidCastException. Both checks run before the try block, so such failures are never
        // logged as a failed conversion.
        SourceModelPhysical sm = (SourceModelPhysical)obj
            ?? throw new ArgumentNullException("sourcePhysicalModel");

        // additionalData may be a full GeometricModelInput or a bare ConnectionMapping, which gets
        // wrapped. Null throws ArgumentNullException, and any other type fails the cast.
        var input = additionalData as GeometricModelInput
            ?? new GeometricModelInput(
                (ConnectionMapping)(additionalData
                    ?? throw new ArgumentNullException(
                        nameof(additionalData),
                        $"A {nameof(ConnectionMapping)} or a " +
                        $"{nameof(GeometricModelInput)} must be provided as " +
                        $"{nameof(additionalData)}.")));
        var mapping = input.Mapping;

        try
        {
            _logger.GeometricModelStarted();
            var sw = Stopwatch.StartNew();

            // Gathers the anchor assemblies of all anchor grids, dropping grids without one and
            // keeping the first assembly per Id. For example, two grids sharing assembly Id 7
            // import it once. The query is lazy and only runs when AnchorAssemblies is built.
            var boltAssemblies = sm.ManufacturingComponents.Values
                .OfType<AnchorGrid>()
                .Select(ag => ag.AnchorAssembly)
                .Where(a => a is not null)
                .GroupBy(a => a!.Id)
                .Select(g => g.First()!);

            // A member can appear in both this set and the next one if it has different roles in
            // different connections.
            var stiffeningMemberIds = mapping.Connections
                .SelectMany(c => c.ConnectedMembers)
                .Where(dm => dm.IsStiffening)
                .Select(dm => dm.Member.Id)
                .ToHashSet();

            var structuralMemberIds = mapping.Connections
                .SelectMany(c => c.ConnectedMembers)
                .Where(dm => dm.IsStructural)
                .Select(dm => dm.Member.Id)
                .ToHashSet();

            // Every connection's plates are pre-imported before the first connection is converted
            // below.
            foreach (var conn in mapping.Connections)
                _connectionConverter.PreImportPlates(ctx, conn);

            // A single hold is built from all manufacturing components and passed to every
            // connection conversion.
            var fabricationHold = FabricationHold.Build(sm.ManufacturingComponents.Values.ToList());

            // Members are dropped when their role is NotDetermined, or when they stiffen some
            // connection but are structural in none. A member that stiffens connection A and is
            // structural in B is kept. Welds are left out of UnassignedOperations and reported
            // separately below. ConnectionGroups always starts empty here.
            var gm = new GeometricModel
            {
                Connections = mapping.Connections
                    .Select(dc => _connectionConverter.Convert(
                        ctx, dc, fabricationHold, input.Untransferred))
                    .ToEntityList(),

                Members = sm.Members
                    .Where(m => m.Value.ConnectedMemberType != ConnectedElementRole.NotDetermined
                             && (!stiffeningMemberIds.Contains(m.Value.Id) || structuralMemberIds.Contains(m.Value.Id)))
                    .Select(m => ctx.Import<PrideZa.DataModel.Geometric.Entities.Member>(m.Value))
                    .ToEntityList(),

                UnassignedOperations = mapping.UnassignedManufacturingComponents
                    .Where(c => c is not Weld)
                    .SelectMany(c => ImportUnassigned(ctx, c))
                    .Select(op => new ConnectionDesignOperation { Operation = op })
                    .ToEntityList(),

                ConnectionGroups = EntityList.Create<ConnectionGroup>(),

                CrossSections = sm.CrossSections.Values
                    .Select(c => ctx.Import<PrideZa.DataModel.CrossSections.CrossSection>(c))
                    .ToEntityList(),

                SteelMaterials = sm.SteelMaterials.Values
                    .Select(m => ctx.Import<PrideZa.DataModel.Materials.Steel.MaterialSteel>(m))
                    .ToEntityList(),

                BoltAssemblies = sm.BoltAssemblies.Values
                    .Select(m => ctx.Import<BoltAssembly>(m))
                    .ToEntityList(),

                AnchorAssemblies = boltAssemblies
                    .Select(a => ctx.Import<AnchorAssembly>(a))
                    .ToEntityList(),

                BoltGrades = sm.BoltGrades.Values
                    .Select(m => ctx.Import<MaterialBoltGrade>(m))
                    .ToEntityList(),

                HeadedStudGrades = sm.HeadedStudGrades.Values
                    .Select(m => ctx.Import<MaterialHeadedStudGrade>(m))
                    .ToEntityList(),

                ConcreteMaterials = sm.ConcreteMaterials.Values
                    .Select(m => ctx.Import<MaterialConcrete>(m))
                    .ToEntityList(),

                ReinforcementMaterials = sm.ReinforcementMaterials.Values
                    .Select(m => ctx.Import<MaterialReinforcement>(m))
                    .ToEntityList(),

                WeldingMaterials = sm.WeldingMaterials.Values
                    .Select(m => ctx.Import<MaterialWelding>(m))
                    .ToEntityList(),

                Pins = sm.Pins.Values
                    .Select(m => ctx.Import<Pin>(m))
                    .ToEntityList(),
            };

            // Unassigned welds are recorded only when the input carries an untransferred report;
            // otherwise they are left out without any record.
            if (input.Untransferred is { } report)
            {
                foreach (var weld in mapping.UnassignedManufacturingComponents.OfType<Weld>())
                {
                    report.AddNotInAnyConnection(new UntransferredWeld(
                        weld.Id,
                        weld.Name,
                        UntransferredWeldReason.NotInAnyConnection));
                }
            }

            // Both helpers read Connections, UnassignedOperations and CrossSections, so they must
            // run after those are filled in. Each receives the model as it was before this with
            // expression.
            gm = gm with
            {
                ConcreteMaterials = WithFoundationBlockGrades(gm),
                WeldingMaterials = WithCrossSectionWeldMaterials(gm),
            };

            sw.Stop();
            // Counts are taken from the final model, so they include the concrete and welding
            // materials appended just above.
            _logger.GeometricModelSucceeded(
                gm.Id,
                sw.Elapsed,
                gm.Members.Count,
                gm.Connections.Count,
                gm.ConnectionGroups.Count,
                gm.SteelMaterials.Count,
                gm.BoltAssemblies.Count,
                gm.AnchorAssemblies.Count,
                gm.BoltGrades.Count,
                gm.HeadedStudGrades.Count,
                gm.ConcreteMaterials.Count,
                gm.ReinforcementMaterials.Count,
                gm.WeldingMaterials.Count,
                gm.Pins.Count);

            return gm;
        }
        catch (Exception ex)
        {
            // The failure is logged, then rethrown with its original stack trace.
            _logger.GeometricModelFailed(ex);
            throw;
        }
    }

    /// <summary>
    /// Adds the concrete materials of the foundation blocks defined by anchor grid operations 
    /// to the geometric model's <see cref="GeometricModel.ConcreteMaterials"/>.
    /// </summary>
    /// <param name="gm">The geometric model with no foundation block concrete materials listed yet.</param>
    private static EntityList<MaterialConcrete> WithFoundationBlockGrades(GeometricModel gm)
    {
        // Seeding the set with the listed Ids makes Add return false for any grade already
        // present. That applies to grades imported from the source and to grades shared by several
        // anchor grids.
        var listed = gm.ConcreteMaterials
            .Select(material => material.Id)
            .ToHashSet();
        var foundationBlockGrades = new List<MaterialConcrete>();

        // Operations are taken from both connection designs and unassigned operations. A
        // connection without a Design contributes nothing.
        foreach (var operation in gm.Connections
            .SelectMany(connection => connection.Design?.Operations ?? EntityList<ConnectionDesignOperation>.Empty)
            .Concat(gm.UnassignedOperations)
            .Select(operation => operation.Operation)
            .OfType<AnchorGridOperation>())
        {
            var concreteMaterial = operation.FoundationBlock.ConcreteMaterial;

            if (listed.Add(concreteMaterial.Id))
            {
                foundationBlockGrades.Add(concreteMaterial);
            }
        }

        // The original list is returned unchanged when no new grade was found.
        return foundationBlockGrades.Count > 0
            ? gm.ConcreteMaterials.AddRange(foundationBlockGrades)
            : gm.ConcreteMaterials;
    }

    /// <summary>
    /// Adds the cross-sections' welding materials to the geometric model's 
    /// <see cref="GeometricModel.WeldingMaterials"/>.
    /// </summary>
    /// <param name="gm">The geometric model with no cross-sections' welding materials listed yet.</param>
    internal static EntityList<MaterialWelding> WithCrossSectionWeldMaterials(GeometricModel gm)
    {
        // Seeding the set with listed Ids means a material already imported from the source, or
        // yielded by an earlier cross-section, is skipped. If two sections both yield Id 3, it is
        // added once.
        var listed = gm.WeldingMaterials
            .Select(material => material.Id)
            .ToHashSet();
        // The Where filter adds to the set as a side effect, which is correct only because ToList
        // enumerates the sequence exactly once.
        var materials = gm.CrossSections
            .SelectMany(CrossSectionWeldMaterials.Of)
            .Where(material => listed.Add(material.Id))
            .ToList();

        return materials.Count > 0
            ? gm.WeldingMaterials.AddRange(materials)
            : gm.WeldingMaterials;
    }

    /// <summary>
    /// Runs lazily as an iterator. A CutByWorkPlane component yields two operations: first the one
    /// imported from its cutting object, then the one imported from the component itself. Every
    /// other component yields one operation.
    /// </summary>
    private static IEnumerable<Operation> ImportUnassigned(
        IConverterContext<Entity, Entity> ctx,
        Entity component)
    {
        if (component is CutByWorkPlane cutter)
        {
            yield return ctx.Import<WorkPlaneOperation>(cutter.CuttingObject);
        }

        yield return ctx.Import<Operation>(component);
    }
}
