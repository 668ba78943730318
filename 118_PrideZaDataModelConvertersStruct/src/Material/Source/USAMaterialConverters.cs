/*
 * Builds the USA material converter array of five entries, for steel, concrete, reinforcement,
 * prestress steel and welding, each given the logger passed to Create. Steel here takes no
 * strength helper, and reinforcement takes only a diagram type helper. New converter instances are
 * made on every call.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.PrestressSteel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Reinforcement;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source;

internal static class USAMaterialConverters
{
    internal static IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[] Create(IMaterialConverterLogger logger)
    {
        return new IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[]
        {
            // 0 MaterialSteelUSAConverter
            new MaterialSteelUSAConverter(logger),

            // 1 MaterialConcreteUSAConverter
            new MaterialConcreteUSAConverter(logger),

            // 2 MaterialReinforcementUSAConverter
            new MaterialReinforcementUSAConverter(new ReinforcementDiagramTypeConverter(), logger),

            // 3 MaterialPrestressSteelUSAConverter
            new MaterialPrestressSteelUSAConverter(new ReinforcementDiagramTypeConverter(), 
                new PrestressSteelTypeACIConverter(), 
                new SurfaceCharacteristicTypeACIConverter(), 
                new ProductionTypeACIConverter(), 
                new RelaxationTableTypeACIConverter(), 
                new RelaxationClassTypeACIConverter(), logger),

            // 4 MaterialWeldingUSAConverter
            new MaterialWeldingUSAConverter(logger),
        };
    }
}
