/*
 * Creates the RUS material converter set: steel, concrete and welding converters typed as
 * IAbstractConverter from CI model items to PrideZa entities. The logger passed in is shared by
 * all three. Only the steel converter is built with a strength helper, a MaterialStrengthConverter
 * around a new MaterialStrengthLevelCoverter.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source;

internal static class RUSMaterialConverters
{
    internal static IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[] Create(IMaterialConverterLogger logger)
    {
        return new IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[]
        {
            // 0 MaterialSteelRUSConverter
            new MaterialSteelRUSConverter(new MaterialStrengthConverter(new MaterialStrengthLevelCoverter()), logger),
     
            // 1 MaterialConcreteRUSConverter
            new MaterialConcreteRUSConverter(logger),
     
            // 2 MaterialWeldingRUSConverter
            new MaterialWeldingRUSConverter(logger),
        };
    }
}
