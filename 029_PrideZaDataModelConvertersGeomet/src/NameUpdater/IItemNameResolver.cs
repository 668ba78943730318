using SyneLin.MprlService.ConversionTable;

namespace PrideZa.DataModel.Converters.Geometric.NameUpdater;

/// <summary>
/// The name conversion tables that turn source item names into library names: one per material
/// kind and one for cross-sections. A null table means no renaming for that kind.
/// </summary>
public interface IItemNameResolver
{
    IMprlNameConversionTable SteelMaterials { get; }

    IMprlNameConversionTable ConcreteMaterials { get; }

    IMprlNameConversionTable BoltGrades { get; }

    IMprlNameConversionTable WeldingMaterials { get; }

    IMprlNameConversionTable ReinforcementMaterials { get; }

    IMprlNameConversionTable CrossSections { get; }
}
