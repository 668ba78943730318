using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.MPRL;
using PrideZa.DataModel;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Converters.Geometric;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;
using Pin = PrideZa.DataModel.Connection.Fasteners.Pin;

namespace PrideZa.DataModel.Converters.Geometric
{
  /// <summary>
  /// Holds state between calls: the last full conversion's context and connection mapping, the
  /// cached fabrication hold, and the two sources the converters read. Every single conversion
  /// clears those sources and seeds itself from the last full Convert, so call order matters.
  /// </summary>
  public class SourceModelPhysicalToGeometricModelExporter : ISourceModelPhysicalToGeometricModelExporter
  {
    private ConverterContext<Entity, Entity, Guid, object> _converterContext;
    private ConnectionMapping _connectionMapping;

    // Conversion-scoped: detection-synchronized end-normalization choices (see EndNormalization/README.md).
    // Written by Convert and parked in the MemberEndNormalizationSource for the member converters;
    // single conversions clear it and apply only their own choices.
    private readonly MemberEndNormalizationSource _endNormalization = new MemberEndNormalizationSource();

    // Member positions of the current conversion, parked in the source so the MemberConverter reads them at handover.
    private readonly SegmentPositionSource _positions = new SegmentPositionSource();

    // The fabrication hold built from a source model's manufacturing components, cached together with that model
    // so single-connection conversions of the same model skip rebuilding it (see BuildFabricationHold).
    private (SourceModelPhysical Model, FabricationHold Hold)? _fabricationHold;

    private readonly ConverterProvider<Entity, Entity> _geometricConverterProvider;
    private readonly IGeomModelConvertersLoggers _exporterLogger;
    private readonly ConnectionDetectionService _detectionService;

    public SourceModelPhysicalToGeometricModelExporter(
      IGeomModelConvertersLoggers geometricConverterLoggers,
      IMprlManager mprlManager)
    {
      _exporterLogger = geometricConverterLoggers;
      // The converters read end-normalization and positions from these two shared sources rather
      // than from arguments. Each must be Set before an Import that needs it and cleared before
      // another conversion reuses it.
      _geometricConverterProvider = PhysToGeomConvProviderFactory.BuildConvProviderSmToGeometric(geometricConverterLoggers, mprlManager, _endNormalization, _positions);
      _detectionService = new ConnectionDetectionService(new AttachmentGraphConnectionDetection(epsilonLoad: 0.1, epsilonGeom: 0.4, angleTolerance: 0.1, geometricConverterLoggers));
    }

    #region Full Model — Diagram Providing

    /// <summary>
    /// Converts a full <see cref="SourceModelPhysical"/> to geometric model.
    /// Detects connection and branch mappings (exposed via <see cref="GetConnectionMapping"/>).
    /// Tracks physical→geometric ID correspondences (exposed via <see cref="GetProcessedItemsMap"/>).
    /// Fills <see cref="IRepository"/> with geometric model entities in the converted domain.
    /// </summary>
    /// <param name="idOverrideResolver">See <see cref="IConverterProvider{TSource,TTarget}.CreateTarget"/>. Changes the written ID only, the correspondence map is unaffected.</param>
    /// <param name="endNormalizationChoiceOf">Detection-synchronized end-normalization choices, keyed by source member id (see <see cref="MemberEndNormalizer"/> and EndNormalization/README.md). <c>null</c> → automatic per-end classification.</param>
    /// <param name="decidedRoleOf">Per-member role (support/intersecting) filled-in by detection for members whose own role had to be inferred; <c>null</c> → an undecided member keeps <see cref="ConnectedElementRole.None"/>.</param>
    public PrideZa.DataModel.Geometric.GeometricModel Convert(
      SourceModelPhysical sourceModel,
      IRepository repository,
      PhysicalModelItemsMapping mapping = null,
      Func<Entity, Entity, Guid?> idOverrideResolver = null,
      Func<int, bool, MemberEndNormalizationChoice> endNormalizationChoiceOf = null,
      Func<int, ConnectedElementRole?> decidedRoleOf = null,
      Func<int, MemberPosition?> positionOf = null)
    {
      // A null report means untransferred welds are not collected.
      return ConvertCore(sourceModel, repository, null, mapping, idOverrideResolver, endNormalizationChoiceOf, decidedRoleOf, positionOf);
    }

    /// <summary>
    /// Like <see cref="Convert"/> but also reports the weld connections with no geometric representation (see <see cref="GeometricConversionResult.UntransferredWelds"/>).
    /// </summary>
    public GeometricConversionResult ConvertWithMaps(
      SourceModelPhysical sourceModel,
      IRepository repository,
      PhysicalModelItemsMapping mapping = null,
      Func<Entity, Entity, Guid?> idOverrideResolver = null,
      Func<int, bool, MemberEndNormalizationChoice> endNormalizationChoiceOf = null,
      Func<int, ConnectedElementRole?> decidedRoleOf = null,
      Func<int, MemberPosition?> positionOf = null)
    {
      UntransferredWeldReport untransferred = new UntransferredWeldReport();
      PrideZa.DataModel.Geometric.GeometricModel geometric = ConvertCore(sourceModel, repository, untransferred, mapping, idOverrideResolver,
        endNormalizationChoiceOf, decidedRoleOf, positionOf);
      // Reads the fields that ConvertCore has just replaced. The maps therefore belong to this
      // conversion only until the next Convert.
      return new GeometricConversionResult(geometric, _converterContext.GetProcessedItemsMap(), _connectionMapping) { UntransferredWelds = untransferred };
    }

    private PrideZa.DataModel.Geometric.GeometricModel ConvertCore(
      SourceModelPhysical sourceModel,
      IRepository repository,
      UntransferredWeldReport untransferred,
      PhysicalModelItemsMapping mapping,
      Func<Entity, Entity, Guid?> idOverrideResolver,
      Func<int, bool, MemberEndNormalizationChoice> endNormalizationChoiceOf,
      Func<int, ConnectedElementRole?> decidedRoleOf,
      Func<int, MemberPosition?> positionOf)
    {
      _exporterLogger.GeometricModelStarted();

      // 1. must run before the ConverterContext is built, so each member converter can read its ends' effective cuts
      FabricationHold fabricationHold = FabricationHold.Build(sourceModel.ManufacturingComponents.Values.ToList());
      // Cached by model reference so BuildFabricationHold can return this hold for later single
      // connections of the same model instance.
      _fabricationHold = (sourceModel, fabricationHold);

      // 2. member positions — which member is free, which is connected — one per Convert
      SegmentPositions positions = SegmentPositions.From(sourceModel.Members.Values, positionOf);
      // Positions must be set before normalization and detection, which receive them as arguments,
      // and before Import, whose member converters read them from the source. Neither source is
      // cleared after a full conversion; the next single conversion clears them.
      _positions.Set(positions);

      // 3. detection-synchronized end-normalization choices, one per Convert(): the normalized ends feed the connection detection
      IReadOnlyDictionary<Guid, MemberEndNormalizer.NormalizedEnds> normalizedEnds = MemberEndNormalizer.Normalize(
        sourceModel, positions: positions, logger: _exporterLogger,
        choiceOf: endNormalizationChoiceOf, manufacturingComponents: fabricationHold,
        decidedRoleOf: decidedRoleOf);
      _endNormalization.Set(normalizedEnds);
      // Detection runs on the normalized ends, so it must follow Normalize. The mapping is stored
      // before Import because GeometricModelInput hands it to the model converter.
      _connectionMapping = _detectionService.Detect(sourceModel, MemberEndPositions.From(normalizedEnds), decidedRoleOf, positions);

      // Without a mapping, no identity lookup is passed and IDs are not taken from an earlier
      // mapping.
      PhysicalItemMappingLookup identityLookup = mapping == null
        ? null
        : new PhysicalItemMappingLookup(mapping);

      // Replaces the previous full-conversion context. ImportSeeds reads this one, so later single
      // conversions seed from the latest full export only.
      _converterContext = new ConverterContext<Entity, Entity, Guid, object>(
        converterProvider: _geometricConverterProvider,
        repository: repository,
        getId: item => { return item.Id; },
        choices: null,
        mapping: identityLookup,
        idOverrideResolver: idOverrideResolver);
      
      return _converterContext.Import<PrideZa.DataModel.Geometric.GeometricModel>(sourceModel, new GeometricModelInput(_connectionMapping, untransferred));
    }

    #endregion

    #region Single Connection — Setup Assistant

    /// <summary>
    /// Converts one connection of an already-exported model: the supports/elements connect to the
    /// bodies written for <paramref name="reuseExisting"/> (by <see cref="ConvertMembersToGeometricMembers"/>).
    /// Everything else (weld details, plates, bolts, anchors, stiffeners, operations) is exported from <paramref name="detectedConnection"/>.
    /// </summary>
    public DataModel.Geometric.Entities.Connection ConvertSingleConnection(
      DetectedConnection detectedConnection,
      IRepository repository,
      IReadOnlyDictionary<Entity, Entity> reuseExisting = null,
      PhysicalModelItemsMapping mapping = null,
      Func<Entity, Entity, Guid?> idOverrideResolver = null,
      SingleConnectionBatch batch = null,
      Func<int, MemberPosition?> positionOf = null,
      UntransferredWeldReport untransferred = null)
    {
      // Batch seeds are used as materialized at batch start; without a batch they are resolved
      // against the repository now. The context must be created first, because CreateSeededContext
      // clears _positions.
      ConverterContext<Entity, Entity, Guid, object> context = CreateSeededContext(repository,
        (batch?.Seeds) ?? ResolveSeeds(repository, reuseExisting), mapping, idOverrideResolver);

      _positions.Set(SegmentPositions.From(
        detectedConnection.ConnectedMembers.Select(m => { return m.Member; }), positionOf));

      ConnectionConverter connectionConverter = PhysToGeomConvProviderFactory.BuildConnectionConverter(_exporterLogger, _positions);
      connectionConverter.PreImportPlates(context, detectedConnection);
      return connectionConverter.Convert(context, detectedConnection,
        fabricationHold: batch?.FabricationHold ?? BuildFabricationHold(repository, detectedConnection), untransferred: untransferred);
    }

    private FabricationHold BuildFabricationHold(IRepository repository, DetectedConnection detectedConnection)
    {
      // find the source model holding the connection's members by their ids; without one, use the connection's own components
      HashSet<Guid> memberIds = detectedConnection.ConnectedMembers.Select(m => m.Member.Id).ToHashSet();
      // The first repository model containing any of the connection's members wins. A connection
      // whose members appear in no model uses only its own components.
      SourceModelPhysical connectionModel = repository.GetAll<SourceModelPhysical>()
        .FirstOrDefault(s => { return s.Members.Values.Any(m => memberIds.Contains(m.Id)); });
      if (connectionModel == null)
      {
        return FabricationHold.Build(detectedConnection.ManufacturingComponents);
      }

      (SourceModelPhysical Model, FabricationHold Hold)? cached = _fabricationHold;
      // Reference comparison only. An equal but distinct model instance rebuilds the hold and
      // replaces the cache.
      if (cached?.Model is SourceModelPhysical model && ReferenceEquals(model, connectionModel))
      {
        return cached.Value.Hold;
      }

      FabricationHold built = FabricationHold.Build(connectionModel.ManufacturingComponents.Values.ToList());
      _fabricationHold = (connectionModel, built);
      return built;
    }

    /// <summary>
    /// Converts one member of an already-exported model alone into a stiffening member operation.
    /// </summary>
    public StiffeningMemberOperation ConvertMemberToStiffeningOperation(Member sourceMember, Point3D connectionPoint, IRepository repository,
      IReadOnlyDictionary<Entity, Entity> reuseExisting = null)
    {
      ConverterContext<Entity, Entity, Guid, object> context = CreateSeededContext(repository,
        ResolveSeeds(repository, reuseExisting), null, null);

      // The member is treated as a non-continuous, non-bearing intersecting element. The cast
      // below throws if the converter returns anything other than a StiffeningMemberOperation for
      // this role.
      DetectedMember detected = new DetectedMember { Member = sourceMember, Role = ConnectedElementRole.Intersecting, IsContinuous = false, IsBearing = false };
      ConnectedMemberConverter converter = new ConnectedMemberConverter(_exporterLogger, null);
      return (StiffeningMemberOperation)converter.Convert(context, sourceMember, detected, connectionPoint);
    }

    /// <summary>
    /// Converts the end cut restoring a trimmed member body into connection design operations: its cutting work plane and the cut itself.
    /// </summary>
    public BodyRestoreOperations ConvertBodyRestoreToOperations(Member sourceMember, MemberEndBodyRestore.Needed restore,
      DataModel.Geometric.Entities.ConnectedMember modifiedMember, Point3D connectionPoint, IRepository repository)
    {
      // seeded with the shared entities of the last full export
      ConverterContext<Entity, Entity, Guid, object> context = CreateSeededContext(repository,
        ImportSeeds(repository), null, null);

      DataModel.Source.Physical.Entities.CutByWorkPlane sourceCut = MemberEndBodyRestore.BuildCut(sourceMember, restore);
      WorkPlaneOperation cuttingObjectOperation = context.Import<WorkPlaneOperation>(sourceCut.CuttingObject, (connectionPoint, string.Empty, sourceCut.CuttingObject.PlanePoint));

      // the cut modifies the given geometric member
      ConnectionScopedContext connectionContext = new ConnectionScopedContext
      {
        ConnectionPoint = connectionPoint,
        MemberGeometricEntities = new Dictionary<Guid, Entity>
        {
          [sourceCut.ModifiedObject.Id] = modifiedMember
        }
      };
      // The cut's modified source object resolves to modifiedMember through this map, keyed by its
      // source id, instead of a member converted in this context.
      DataModel.Connection.Operations.Operation cutOperation = context.Import<DataModel.Connection.Operations.Operation>(sourceCut, connectionContext);
      // Work plane first, then the cut that uses it; both are marked generated.
      return new BodyRestoreOperations(
        new DataModel.Geometric.Entities.ConnectionDesignOperation { Operation = cuttingObjectOperation, IsGenerated = true },
        new DataModel.Geometric.Entities.ConnectionDesignOperation { Operation = cutOperation, IsGenerated = true });
    }

    /// <summary>
    /// Converts a batch of source members to geometric (non-connected) members in one context, so members
    /// that share a cross-section get one shared geometric cross-section (fresh or reused) for the whole batch —
    /// matching how Convert exports a model (one cross-section per distinct geometric cross-section, shared by its members).
    /// <br></br>
    ///  Fresh ones are appended into the geometric repository with each converter's dependencies
    ///  (cross-section, material, stiffener plate), reuse-existing entities from the seeds only by reference.
    /// </summary>
    /// <returns>One geometric member per source member, in the input order.</returns>
    public IReadOnlyList<DataModel.Geometric.Entities.Member> ConvertMembersToGeometricMembers(
      IReadOnlyList<Member> sourceMembers,
      IRepository repository,
      IReadOnlyDictionary<Entity, Entity> reuseExisting,
      IReadOnlyDictionary<Guid, MemberEndNormalizer.NormalizedEnds> normalizedEnds,
      Func<int, MemberPosition?> positionOf = null)
    {
      // An empty batch returns before any source is set or cleared, so the state left by an
      // earlier call is untouched.
      if (sourceMembers.Count == 0)
      {
        return Array.Empty<DataModel.Geometric.Entities.Member>();
      }

      HashSet<Guid> built = sourceMembers.Select(member => member.Id).ToHashSet(); // ids of the members this batch converts
      // Shared entities from the last full export are kept, except this batch's own members, which
      // are converted again. Caller seeds follow the export seeds.
      IEnumerable<(Entity Source, Entity Target)> seeds = ImportSeeds(repository)
        .Where(seed => !built.Contains(seed.Source.Id)) // members of this batch are converted anew, not taken from the earlier export
        .Concat(CallerSeeds(repository, reuseExisting));
      // This clears both sources, so positions and end choices must be set after it.
      ConverterContext<Entity, Entity, Guid, object> ctx = CreateSeededContext(repository, seeds, null, null);

      // Positions are set before the imports and cleared in the finally below, so they never
      // outlive this call.
      _positions.Set(SegmentPositions.From(sourceMembers, positionOf));
      try
      {
        // With no normalized ends, members import with the end-normalization source left empty by
        // CreateSeededContext.
        if (normalizedEnds == null)
        {
          // The collection expression runs every import inside the try. A lazy sequence returned
          // here would run after the finally blocks had cleared the sources.
          return [.. sourceMembers.Select(member => ctx.Import<DataModel.Geometric.Entities.Member>(member, null))];
        }
        _endNormalization.Set(normalizedEnds);
        try
        {
          return [.. sourceMembers.Select(member => ctx.Import<DataModel.Geometric.Entities.Member>(member, null))];
        }
        finally
        {
          _endNormalization.Clear();
        }
      }
      finally
      {
        _positions.Clear();
      }
    }

    private ConverterContext<Entity, Entity, Guid, object> CreateSeededContext(
      IRepository repository,
      IEnumerable<(Entity Source, Entity Target)> seeds,
      PhysicalModelItemsMapping mapping,
      Func<Entity, Entity, Guid?> idOverrideResolver)
    {
      _endNormalization.Clear(); // a single conversion re-applies only its own classification; a stale one must not leak (sticky source)
      _positions.Clear();
      ConverterContext<Entity, Entity, Guid, object> context = new ConverterContext<Entity, Entity, Guid, object>(
        converterProvider: _geometricConverterProvider,
        repository: repository,
        getId: item => { return item.Id; },
        choices: null,
        mapping: mapping == null ? null : new PhysicalItemMappingLookup(mapping),
        idOverrideResolver: idOverrideResolver);
      // Seeds are enumerated here, which is when ImportSeeds and CallerSeeds query the repository.
      // _converterContext is read, not replaced, so export seeds still come from the last full
      // Convert.
      foreach ((Entity source, Entity target) in seeds)
      {
        context.Seed(source, target);
      }
      return context;
    }

    /// <summary>
    /// Seeds are materialized once, so repository changes made during the batch do not change them.
    /// A null source yields no hold, and each connection then builds or looks up its own.
    /// </summary>
    public SingleConnectionBatch BeginSingleConnectionBatch(IRepository repository, IReadOnlyDictionary<Entity, Entity> reuseExisting, SourceModelPhysical source)
    {
      // the fabrication hold is built once for the batch, so its connections skip rebuilding it
      return new SingleConnectionBatch([.. ResolveSeeds(repository, reuseExisting)],
        source == null ? null : FabricationHold.Build(source.ManufacturingComponents.Values.ToList()));
    }

    private IEnumerable<(Entity Source, Entity Target)> ResolveSeeds(IRepository repository, IReadOnlyDictionary<Entity, Entity> reuseExisting)
    {
      return ImportSeeds(repository).Concat(CallerSeeds(repository, reuseExisting));
    }

    /// <summary>
    /// Yields nothing before the first full Convert. Only shared library targets that still exist
    /// in the repository are returned, as the repository's stored instance.
    /// </summary>
    private IEnumerable<(Entity Source, Entity Target)> ImportSeeds(IRepository repository)
    {
      if (_converterContext != null)
      {
        foreach (KeyValuePair<Guid, ConverterContext<Entity, Entity, Guid, object>.ConvertedPair> entry in _converterContext.GetProcessedItemsMap())
        {
          ConverterContext<Entity, Entity, Guid, object>.ConvertedPair pair = entry.Value;
          if (!IsSharedLibraryEntity(pair.Target))
          {
            continue;
          }
          Entity stored = repository.GetById(pair.Target.Id);
          if (stored != null)
          {
            yield return (pair.Source, stored);
          }
        }
      }
    }

    private IEnumerable<(Entity Source, Entity Target)> CallerSeeds(IRepository repository, IReadOnlyDictionary<Entity, Entity> reuseExisting)
    {
      if (reuseExisting != null)
      {
        foreach (KeyValuePair<Entity, Entity> pair in reuseExisting)
        {
          Entity source = pair.Key;
          Entity target = pair.Value;
          // A target missing from the repository is logged and skipped instead of seeded, so its
          // source entity is converted anew.
          Entity stored = repository.GetById(target.Id);
          if (stored != null)
          {
            yield return (source, stored);
          }
          else
          {
            _exporterLogger.ReuseEntityNotSeededNotStored(target.GetType().Name, target.Id);
          }
        }
      }
    }

    // Entities shared across conversions: seeded from the full export so they are referenced, not created again.
    private static bool IsSharedLibraryEntity(Entity entity)
    {
      // Geometric members are shared too, so single conversions connect to the bodies already
      // exported instead of creating new ones.
      return entity is DataModel.Geometric.Entities.Member
        or CrossSections.CrossSection
        or MaterialBase
        or BoltAssembly
        or AnchorAssembly
        or Pin;
    }

    #endregion

    #region Utils

    /// <summary>
    /// Returns the connection mapping built by <see cref="Convert"/>.
    /// Throws if called before <see cref="Convert"/>.
    /// </summary>
    public ConnectionMapping GetConnectionMapping()
    {
      // Only a full Convert sets the mapping; single conversions leave it as it was.
      if (_connectionMapping == null)
      {
        throw new InvalidOperationException("Connection mapping is not available. Call Convert first.");
      }
      return _connectionMapping;
    }

    /// <summary>
    /// Returns the physical→geometric ID correspondence map built by <see cref="Convert"/>.
    /// Throws if called before <see cref="Convert"/>.
    /// </summary>
    public IReadOnlyDictionary<Guid, ConverterContext<Entity, Entity, Guid, object>.ConvertedPair> GetProcessedItemsMap()
    {
      if (_converterContext == null)
      {
        throw new InvalidOperationException("Converter context is not initialized. Call Convert first.");
      }
      return _converterContext.GetProcessedItemsMap();
    }
    #endregion
  }
}
