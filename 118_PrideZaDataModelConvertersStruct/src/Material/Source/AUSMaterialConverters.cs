/*
 * Builds the AUS set of material converters as a five-entry array of IAbstractConverter from CI
 * model items to PrideZa entities, one entry each for steel, concrete, reinforcement, prestress
 * steel and welding. Every call to Create makes fresh converter objects and fresh helper
 * converters, while the single logger passed in is shared by all five.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.PrestressSteel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Reinforcement;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source;

internal static class AUSMaterialConverters
{
    /// <summary>
    /// Nothing here checks logger: whatever is passed, null included, goes unchanged to every
    /// converter.
    /// </summary>
    internal static IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[] Create(IMaterialConverterLogger logger)
    {
        return new IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[]
        {
            // 0 MaterialSteelAUSConverter
            new MaterialSteelAUSConverter(new MaterialStrengthConverter(new MaterialStrengthLevelCoverter()), logger),
     
            // 1 MaterialConcreteAUSConverter
            new MaterialConcreteAUSConverter(logger),
     
            // 2 MaterialReinforcementAUSConverter
            new MaterialReinforcementAUSConverter(new ReinforcementDiagramTypeConverter(), new ReinfBarSurfaceConverter(), logger),
     
            // 3 MaterialPrestressSteelAUSConverter
            new MaterialPrestressSteelAUSConverter(new ReinforcementDiagramTypeConverter(), 
                new PrestressSteelTypeAUSConverter(), 
                new ProductionTypeAUSConverter(), 
                new RelaxationClassTypeAUSConverter(), 
                new RelaxationTableTypeAUSConverter(), logger),
     
            // 4 MaterialWeldingAUSConverter
            new MaterialWeldingAUSConverter(logger),
        };
    }
}
