/*
 * Builds the largest material converter array here: seven EN entries for steel, concrete,
 * reinforcement, prestress steel, welding, bolt grades and headed stud grades. Each entry gets its
 * own newly created helper converters, for example for diagram types, cement class or aggregate
 * type, and all seven share the logger passed to Create.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.BoltGrade;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.HeadedStudGrade;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.PrestressSteel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Reinforcement;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source;

internal static class ENMaterialConverters
{
    internal static IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[] Create(IMaterialConverterLogger logger)
    {
        return new IAbstractConverter<CI.DataModel.IModelItem, PrideZa.DataModel.Entity>[]
        {
            // 0 MaterialSteelENConverter
            new MaterialSteelENConverter(new SteelDiagramTypeConverter(), new MaterialStrengthConverter(new MaterialStrengthLevelCoverter()), logger),
     
            // 1 MaterialConcreteENConverter
            new MaterialConcreteENConverter(new CementClassConverter(), new AggregateTypeConverter(), new DiagramTypeConverter(), logger),
     
            // 2 MaterialReinforcementENConverter
            new MaterialReinforcementENConverter(new ReinforcementDiagramTypeConverter(), new ReinforcementTypeConverter(), new FabricationConverter(), new ReinfClassConverter(), new ReinfBarSurfaceConverter(), logger),
     
            // 3 MaterialPrestressSteelENConverter
            new MaterialPrestressSteelENConverter(new ReinforcementDiagramTypeConverter(), 
                new PrestressSteelTypeConverter(), 
                new SurfaceCharacteristicTypeConverter(), 
                new ProductionTypeConverter(), 
                new RelaxationTableTypeConverter(), 
                new RelaxationClassTypeConverter(), logger),
     
            // 4 MaterialWeldingENConverter
            new MaterialWeldingENConverter(logger),
     
            // 5 MaterialBoltGradeENConverter
            new MaterialBoltGradeConverter(logger),
     
            // 6 MaterialHeadedStudGradeConverter
            new MaterialHeadedStudGradeConverter(logger),
        };
    }
}
