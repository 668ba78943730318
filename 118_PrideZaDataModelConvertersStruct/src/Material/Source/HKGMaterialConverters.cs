/*
 * Builds the HKG material converter array of four entries, for steel, concrete, bolt grade and
 * welding, all sharing the logger passed to Create. Only the steel converter gets a strength
 * helper, a MaterialStrengthConverter over a MaterialStrengthLevelCoverter. The bolt grade entry
 * uses the HKG-specific MaterialBoltGradeHKGConverter, not the plain MaterialBoltGradeConverter,
 * and every call builds new instances.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.BoltGrade;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source;

internal static class HKGMaterialConverters
{
    internal static IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[] Create(IMaterialConverterLogger logger)
    {
        return new IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[]
        {
            // 0 IMaterialSteelConverter
            new MaterialSteelHKGConverter(new MaterialStrengthConverter(new MaterialStrengthLevelCoverter()), logger),
     
            // 1 MaterialConcreteHKGConverter
            new MaterialConcreteHKGConverter(logger),
     
            // 2 MaterialBoltGradeHKGConverter
            new MaterialBoltGradeHKGConverter(logger),
     
            // 3 MaterialWeldingHKGConverter
            new MaterialWeldingHKGConverter(logger),
        };
    }
}
