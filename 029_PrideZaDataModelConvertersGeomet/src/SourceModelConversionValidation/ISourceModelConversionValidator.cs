using System.Collections.Generic;
using CI;
using PrideZa.DataModel.Source.Physical;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

/// <summary>
/// Checks, without converting anything, how each item of a physical source model resolves to a
/// custom target or a library element of the given country.
/// </summary>
public interface ISourceModelConversionValidator
{
    IReadOnlyList<SteelMaterialMapping> ValidateSteelMaterials(SourceModelPhysical sourceModel, CountryCode countryCode);

    IReadOnlyList<ConcreteMaterialMapping> ValidateConcreteMaterials(SourceModelPhysical sourceModel, CountryCode countryCode);

    IReadOnlyList<BoltGradeMaterialMapping> ValidateBoltGradeMaterials(SourceModelPhysical sourceModel, CountryCode countryCode);

    IReadOnlyList<WeldingMaterialMapping> ValidateWeldingMaterials(SourceModelPhysical sourceModel, CountryCode countryCode);

    IReadOnlyList<ReinforcementMaterialMapping> ValidateReinforcementMaterials(SourceModelPhysical sourceModel, CountryCode countryCode);

    IReadOnlyList<CrossSectionMapping> ValidateCrossSections(SourceModelPhysical sourceModel, CountryCode countryCode);

    IReadOnlyList<BoltAssemblyMapping> ValidateBoltAssemblies(SourceModelPhysical sourceModel, CountryCode countryCode);

    /// <summary>Runs every check and returns their results together.</summary>
    PhysicalModelItemsMapping ValidateModel(SourceModelPhysical sourceModel, CountryCode countryCode);
}
