/*
 * Builds one dictionary per kind of source item (steel, concrete, bolt grade, welding and
 * reinforcement materials, cross-sections, bolt assemblies) from a PhysicalModelItemsMapping, each
 * keyed by the source item's Id. Each Try method then looks up its own dictionary. On a hit it
 * returns a new record made with `with`, in which only CustomTarget is replaced by a deep copy.
 * The dictionaries are filled once in the constructor and never changed afterwards, so each lookup
 * reads shared state without altering it.
 */
using System;
using System.Collections.Generic;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using TargetCrossSection = PrideZa.DataModel.CrossSections.CrossSection;
using TargetMaterialBase = PrideZa.DataModel.Materials.MaterialBase;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

/// <summary>
/// Lookup backed by a <see cref="PhysicalModelItemsMapping"/> keyed by source entity ID
/// to allow O(1) access during element conversion.
/// Target items are deep-copied on every <see cref="TryGetSteelMapping"/> (and peers) so
/// callers may safely mutate materials without corrupting the shared mapping.
/// </summary>
public sealed class PhysicalItemMappingLookup : IPhysicalItemMappingLookup
{
    /// <summary>
    /// Keyed by SourceMaterial.Id for the five material kinds; the two fields below are keyed by
    /// SourceCrossSection.Id and SourceBoltAssembly.Id.
    /// </summary>
    private readonly Dictionary<Guid, SteelMaterialMapping> _steel;
    private readonly Dictionary<Guid, ConcreteMaterialMapping> _concrete;
    private readonly Dictionary<Guid, BoltGradeMaterialMapping> _boltGrades;
    private readonly Dictionary<Guid, WeldingMaterialMapping> _welding;
    private readonly Dictionary<Guid, ReinforcementMaterialMapping> _reinforcement;
    private readonly Dictionary<Guid, CrossSectionMapping> _crossSections;
    private readonly Dictionary<Guid, BoltAssemblyMapping> _boltAssemblies;

    /// <summary>
    /// Creates a new lookup from a mapping result.
    /// </summary>
    public PhysicalItemMappingLookup(PhysicalModelItemsMapping mapping)
    {
        // Checked first because every loop below reads a collection from the mapping.
        ArgumentNullException.ThrowIfNull(mapping, nameof(mapping));
        // Capacity is preset from the count. The indexer assignment lets a later entry with the
        // same Id overwrite an earlier one instead of throwing as Add would: two steel mappings
        // sharing one Id leave only the second in the lookup.
        _steel = new Dictionary<Guid, SteelMaterialMapping>(mapping.SteelMaterials.Count);
        foreach (var m in mapping.SteelMaterials)
        {
            _steel[m.SourceMaterial.Id] = m;
        }

        _concrete = new Dictionary<Guid, ConcreteMaterialMapping>(mapping.ConcreteMaterials.Count);
        foreach (var m in mapping.ConcreteMaterials)
        {
            _concrete[m.SourceMaterial.Id] = m;
        }

        _boltGrades = new Dictionary<Guid, BoltGradeMaterialMapping>(mapping.BoltGrades.Count);
        foreach (var m in mapping.BoltGrades)
        {
            _boltGrades[m.SourceMaterial.Id] = m;
        }

        _welding = new Dictionary<Guid, WeldingMaterialMapping>(mapping.WeldingMaterials.Count);
        foreach (var m in mapping.WeldingMaterials)
        {
            _welding[m.SourceMaterial.Id] = m;
        }

        _reinforcement = new Dictionary<Guid, ReinforcementMaterialMapping>(mapping.ReinforcementMaterials.Count);
        foreach (var m in mapping.ReinforcementMaterials)
        {
            _reinforcement[m.SourceMaterial.Id] = m;
        }

        _crossSections = new Dictionary<Guid, CrossSectionMapping>(mapping.CrossSections.Count);
        foreach (var m in mapping.CrossSections)
        {
            // Cross-sections and bolt assemblies expose their source item under a differently
            // named property, so they are keyed by it rather than by SourceMaterial.
            _crossSections[m.SourceCrossSection.Id] = m;
        }

        _boltAssemblies = new Dictionary<Guid, BoltAssemblyMapping>(mapping.BoltAssemblies.Count);
        foreach (var m in mapping.BoltAssemblies)
        {
            _boltAssemblies[m.SourceBoltAssembly.Id] = m;
        }
    }

    /// <inheritdoc/>
    public bool TryGetSteelMapping(MaterialBase sourceMaterial, out SteelMaterialMapping mapping)
    {
        // Matching is by Id, not by reference, so a different source instance carrying the same Id
        // finds the same mapping.
        ArgumentNullException.ThrowIfNull(sourceMaterial, nameof(sourceMaterial));
        if (_steel.TryGetValue(sourceMaterial.Id, out var found))
        {
            // `with` makes a shallow copy of the record. SourceMaterial, UpdatedName, MprlName and
            // MprlElement stay shared with the stored mapping; only CustomTarget gets a fresh
            // copy.
            mapping = found with { CustomTarget = CloneTarget(found.CustomTarget) };
            return true;
        }

        // On a miss the out value is null and the caller receives false; no exception is thrown.
        mapping = null;
        return false;
    }

    /// <inheritdoc/>
    public bool TryGetConcreteMapping(MaterialBase sourceMaterial, out ConcreteMaterialMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(sourceMaterial, nameof(sourceMaterial));
        if (_concrete.TryGetValue(sourceMaterial.Id, out var found))
        {
            mapping = found with { CustomTarget = CloneTarget(found.CustomTarget) };
            return true;
        }

        mapping = null;
        return false;
    }

    /// <inheritdoc/>
    public bool TryGetBoltGradeMapping(MaterialBase sourceMaterial, out BoltGradeMaterialMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(sourceMaterial, nameof(sourceMaterial));
        if (_boltGrades.TryGetValue(sourceMaterial.Id, out var found))
        {
            mapping = found with { CustomTarget = CloneTarget(found.CustomTarget) };
            return true;
        }

        mapping = null;
        return false;
    }

    /// <inheritdoc/>
    public bool TryGetWeldingMapping(MaterialBase sourceMaterial, out WeldingMaterialMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(sourceMaterial, nameof(sourceMaterial));
        if (_welding.TryGetValue(sourceMaterial.Id, out var found))
        {
            mapping = found with { CustomTarget = CloneTarget(found.CustomTarget) };
            return true;
        }

        mapping = null;
        return false;
    }

    /// <inheritdoc/>
    public bool TryGetReinforcementMapping(MaterialBase sourceMaterial, out ReinforcementMaterialMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(sourceMaterial, nameof(sourceMaterial));
        if (_reinforcement.TryGetValue(sourceMaterial.Id, out var found))
        {
            mapping = found with { CustomTarget = CloneTarget(found.CustomTarget) };
            return true;
        }

        mapping = null;
        return false;
    }

    /// <inheritdoc/>
    public bool TryGetCrossSectionMapping(Source.CrossSections.CrossSection sourceCrossSection, out CrossSectionMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(sourceCrossSection, nameof(sourceCrossSection));
        if (_crossSections.TryGetValue(sourceCrossSection.Id, out var found))
        {
            // The compiler picks the CloneTarget overload from CustomTarget's static type, here
            // the cross-section one.
            mapping = found with { CustomTarget = CloneTarget(found.CustomTarget) };
            return true;
        }

        mapping = null;
        return false;
    }

    /// <inheritdoc/>
    public bool TryGetBoltAssemblyMapping(BoltAssemblyBase sourceBoltAssembly, out BoltAssemblyMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(sourceBoltAssembly, nameof(sourceBoltAssembly));
        if (_boltAssemblies.TryGetValue(sourceBoltAssembly.Id, out var found))
        {
            // Uses the BoltAssembly overload, the only one typed for a bolt assembly target.
            mapping = found with { CustomTarget = CloneTarget(found.CustomTarget) };
            return true;
        }

        mapping = null;
        return false;
    }

    /// <summary>
    /// A mapping with no custom target passes through with CustomTarget still null, and DeepCopy is
    /// never called on null.
    /// </summary>
    private static TargetMaterialBase CloneTarget(TargetMaterialBase source) =>
        source is null ? null : DeepCopy(source);

    private static TargetCrossSection CloneTarget(TargetCrossSection source) =>
        source is null ? null : DeepCopy(source);

    private static Connection.Fasteners.BoltAssembly CloneTarget(Connection.Fasteners.BoltAssembly source) =>
        source is null ? null : DeepCopy(source);

    /// <summary>
    /// DeepCloneAggregates receives null and a lambda that returns any entity it is given with a
    /// new Guid as Id. The copies therefore do not carry the stored target's Ids, and repeated
    /// lookups return independent targets with different Ids. The result is cast back to T, so the
    /// caller keeps the concrete target type.
    /// </summary>
    private static T DeepCopy<T>(T source) where T : Entity =>
        (T)source.DeepCloneAggregates(null, e => e with { Id = Guid.NewGuid() });
}
