/*
 * Builds the CHN material converter array of three entries, for steel, concrete and welding, each
 * sharing the one logger given to Create. Only the steel converter takes a helper, a
 * MaterialStrengthConverter wrapping a MaterialStrengthLevelCoverter. That helper is created anew
 * on each call, so no converter object is shared between two returned arrays.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source;

internal static class CHNMaterialConverters
{
    internal static IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[] Create(IMaterialConverterLogger logger)
    {
        return new IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[]
        {
            // 0 IMaterialSteelConverter
            new MaterialSteelCHNConverter(new MaterialStrengthConverter(new MaterialStrengthLevelCoverter()), logger),
     
            // 1 IMaterialConcreteConverter
            new MaterialConcreteCHNConverter(logger),
     
            // 2 MaterialWeldingCHNConverter
            new MaterialWeldingCHNConverter(logger),
        };
    }
}
