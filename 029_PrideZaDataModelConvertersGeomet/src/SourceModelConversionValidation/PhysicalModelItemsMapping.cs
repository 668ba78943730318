/*
 * Holds the per-kind lists of mappings from source model items to library entries or custom
 * targets. The extension methods scan those lists to report whether any item still lacks a target
 * and whether custom conversions occur. Each check throws on a null mapping and returns on the
 * first matching item.
 */
using System;
using System.Collections.Generic;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using SyneLin.MprlModel;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

public record PhysicalModelItemsMapping(
    IReadOnlyList<SteelMaterialMapping> SteelMaterials,
    IReadOnlyList<ConcreteMaterialMapping> ConcreteMaterials,
    IReadOnlyList<BoltGradeMaterialMapping> BoltGrades,
    IReadOnlyList<WeldingMaterialMapping> WeldingMaterials,
    IReadOnlyList<ReinforcementMaterialMapping> ReinforcementMaterials,
    IReadOnlyList<CrossSectionMapping> CrossSections,
    IReadOnlyList<BoltAssemblyMapping> BoltAssemblies);

public static class PhysicalModelItemsMappingExtensions
{
    /// <summary>
    /// An item counts as unresolved when both its custom target and its library element are null.
    /// The scan stops at the first such item.
    /// </summary>
    public static bool HasUnresolved(this PhysicalModelItemsMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(mapping, nameof(mapping));

        foreach (var m in mapping.SteelMaterials) if (m.CustomTarget is null && m.MprlElement is null) return true;
        foreach (var m in mapping.ConcreteMaterials) if (m.CustomTarget is null && m.MprlElement is null) return true;
        foreach (var m in mapping.BoltGrades) if (m.CustomTarget is null && m.MprlElement is null) return true;
        foreach (var m in mapping.WeldingMaterials) if (m.CustomTarget is null && m.MprlElement is null) return true;
        foreach (var m in mapping.ReinforcementMaterials) if (m.CustomTarget is null && m.MprlElement is null) return true;
        // A cross-section defined by shape never counts as unresolved. For example, DefinedByShape
        // true with both targets null passes this check.
        foreach (var cs in mapping.CrossSections) if (!cs.DefinedByShape && cs.CustomTarget is null && cs.MprlElement is null) return true;
        foreach (var ba in mapping.BoltAssemblies) if (ba.CustomTarget is null && ba.MprlElement is null) return true;

        // Empty lists also give false.
        return false;
    }

    /// <summary>
    /// Only the five material lists are checked here. Cross-sections and bolt assemblies have their
    /// own methods. An item with both a custom target and a library element still counts as custom.
    /// </summary>
    public static bool HasCustomMaterialConversions(this PhysicalModelItemsMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(mapping, nameof(mapping));

        foreach (var m in mapping.SteelMaterials) if (m.CustomTarget is not null) return true;
        foreach (var m in mapping.ConcreteMaterials) if (m.CustomTarget is not null) return true;
        foreach (var m in mapping.BoltGrades) if (m.CustomTarget is not null) return true;
        foreach (var m in mapping.WeldingMaterials) if (m.CustomTarget is not null) return true;
        foreach (var m in mapping.ReinforcementMaterials) if (m.CustomTarget is not null) return true;

        return false;
    }

    /// <summary>
    /// True if any cross-section has a custom target, whether or not it is defined by shape.
    /// </summary>
    public static bool HasCustomCrossSectionConversions(this PhysicalModelItemsMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(mapping, nameof(mapping));

        foreach (var cs in mapping.CrossSections) if (cs.CustomTarget is not null) return true;

        return false;
    }

    /// <summary>
    /// True if any bolt assembly has a custom target, whether or not a library element is also set.
    /// </summary>
    public static bool HasCustomBoltAssemblyConversions(this PhysicalModelItemsMapping mapping)
    {
        ArgumentNullException.ThrowIfNull(mapping, nameof(mapping));

        foreach (var ba in mapping.BoltAssemblies) if (ba.CustomTarget is not null) return true;

        return false;
    }
}
