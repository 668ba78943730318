/*
 * Builds the CAN material converter array with three entries, for steel, concrete and welding,
 * each taking only the shared logger. Unlike the AUS set, it has no reinforcement or prestress
 * steel converter and no strength helper for steel, and each Create call returns new instances.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source;

internal static class CANMaterialConverters
{
    internal static IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[] Create(IMaterialConverterLogger logger)
    {
        return new IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[]
        {
            // 0 IMaterialSteelConverter
            new MaterialSteelCANConverter(logger),
     
            // 1 MaterialConcreteCANConverter
            new MaterialConcreteCANConverter(logger),
     
            // 2 MaterialWeldingCANConverter
            new MaterialWeldingCANConverter(logger),
        };
    }
}
