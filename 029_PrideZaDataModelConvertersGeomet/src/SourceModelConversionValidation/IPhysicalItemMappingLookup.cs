using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

/// <summary>
/// The mapping of each source item, found by the item, which the converters read from the
/// converter context (<see cref="IConverterContext{TSource,TTarget}.GetModelItemMapping"/>).
/// </summary>
public interface IPhysicalItemMappingLookup
{
    bool TryGetSteelMapping(MaterialBase sourceMaterial, out SteelMaterialMapping mapping);

    bool TryGetConcreteMapping(MaterialBase sourceMaterial, out ConcreteMaterialMapping mapping);

    bool TryGetBoltGradeMapping(MaterialBase sourceMaterial, out BoltGradeMaterialMapping mapping);

    bool TryGetWeldingMapping(MaterialBase sourceMaterial, out WeldingMaterialMapping mapping);

    bool TryGetReinforcementMapping(MaterialBase sourceMaterial, out ReinforcementMaterialMapping mapping);

    bool TryGetCrossSectionMapping(Source.CrossSections.CrossSection sourceCrossSection, out CrossSectionMapping mapping);

    bool TryGetBoltAssemblyMapping(BoltAssemblyBase sourceBoltAssembly, out BoltAssemblyMapping mapping);
}
