/*
 * Returns three new IND material converters, for steel, concrete and welding, in a fresh array on
 * every call to Create. All three receive the same logger. The steel converter is the only one
 * given a helper: a MaterialStrengthConverter built over its own MaterialStrengthLevelCoverter.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source;

internal static class INDMaterialConverters
{
    internal static IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[] Create(IMaterialConverterLogger logger)
    {
        return new IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[]
        {
            // 0 IMaterialSteelConverter
            new MaterialSteelINDConverter(new MaterialStrengthConverter(new MaterialStrengthLevelCoverter()), logger),
     
            // 1 MaterialConcreteINDConverter
            new MaterialConcreteINDConverter(logger),
     
            // 2 MaterialWeldingINDConverter
            new MaterialWeldingINDConverter(logger),
        };
    }
}
