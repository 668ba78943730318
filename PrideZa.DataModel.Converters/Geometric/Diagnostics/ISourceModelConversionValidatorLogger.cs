/*
 * Logs one check of a source model against the library. ValidateModelStarted gives the design code
 * and the item count of each category. Each item then reports its resolution state through the
 * method for its category, and custom conversions and renames are logged as they happen.
 * ValidateModelSucceeded closes the run with a matched and an unresolved count per category.
 */
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of checking a source model's materials, cross-sections and bolt assemblies against the library: the run, each item's resolution state, custom conversions and renamed items.
/// </summary>
public interface ISourceModelConversionValidatorLogger : IIdeaStructuredLogger
{
    void ValidateModelStarted(CI.CountryCode countryCode, int steelMaterialCount, int concreteMaterialCount, int boltGradeMaterialCount, int weldingMaterialCount, int reinforcementMaterialCount, int crossSectionCount, int boltAssemblyCount);
    /// <summary>
    /// The matched and unresolved pairs follow the same category order as the counts in
    /// ValidateModelStarted.
    /// </summary>
    void ValidateModelSucceeded(int steelMatched, int steelUnresolved, int concreteMatched, int concreteUnresolved, int boltGradeMatched, int boltGradeUnresolved, int weldingMatched, int weldingUnresolved, int reinforcementMatched, int reinforcementUnresolved, int crossSectionMatched, int crossSectionUnresolved, int boltAssemblyMatched, int boltAssemblyUnresolved);
    void MaterialResolved(string name, string state);
    void ConcreteMaterialResolved(string name, string state);
    void BoltGradeMaterialResolved(string name, string state);
    void WeldingMaterialResolved(string name, string state);
    void ReinforcementMaterialResolved(string name, string state);
    void CrossSectionResolved(string name, string state);
    void BoltAssemblyResolved(string name, string state);
    void CustomConversionApplied(string name, string targetTypeName);
    /// <summary>
    /// Gives the name the item had in the source model together with the name it was given.
    /// </summary>
    void NameUpdated(string sourceName, string updatedName);
}
