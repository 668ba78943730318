/*
 * Builds the material converters of the open-model-to-source conversions: one per material kind
 * and design code family (EN, USA, CAN, AUS, HKG, IND, CHN, RUS). Every material of the open model
 * belongs to a family, so the by-name MaterialConverter is not among them.
 */
using SyneLin.OpenModel;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Converters.Source.Material.BoltGrade;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Converters.Source.Material.Concrete;
using PrideZa.DataModel.Converters.Source.Material.HeadedStudGrade;
using PrideZa.DataModel.Converters.Source.Material.PrestressSteel;
using PrideZa.DataModel.Converters.Source.Material.Reinforcement;
using PrideZa.DataModel.Converters.Source.Material.Steel;
using PrideZa.DataModel.Converters.Source.Material.Welding;

namespace PrideZa.DataModel.Converters.Source.Materials;

/// <summary>
/// Creates the material converters of the open-model-to-source converter providers.
/// </summary>
public static class MaterialConvProviderFactory
{
	/// <summary>
	/// Builds new converter instances on each call and returns them as a fixed array, so the result
	/// can be enumerated more than once without rebuilding anything. Every converter gets the same
	/// logger. The array holds 45 converters: eight each for steel, concrete, reinforcement,
	/// welding and bolt grades, one prestressing steel converter (EN), and headed stud grade
	/// converters for EN, USA, CAN and AUS only.
	/// </summary>
	public static IEnumerable<IAbstractConverter<OpenElementId, Entity>> CreateSourceConverters(ISourceMaterialConverterLogger logger)
	{
		// One strength converter instance serves five steel converters: EN, AUS, HKG, IND and CHN.
		// The USA, CAN and RUS steel converters are built without it.
		var materialStrengthConverter = new MaterialStrengthConverter(new MaterialStrengthLevelCoverter());
		// Shared by the EN, USA and AUS reinforcement converters; the other five reinforcement
		// families are built without a bar surface converter.
		var barSurfaceConverter = new ReinfBarSurfaceConverter();
		// The same stress-strain diagram type converter feeds both the EN reinforcement converter
		// and the EN prestressing steel converter.
		var reinforcementDiagramConverter = new StressStrainDiagramTypeConverter();

		// Only the EN converters of steel, concrete, reinforcement and prestressing steel get enum
		// converters of their own, such as diagram type, cement class and aggregate type. Every
		// other converter is built from the logger plus at most one of the shared converters
		// above.
		return new IAbstractConverter<OpenElementId, Entity>[]
		{
			// Steel
			new MaterialSteelENConverter(new SteelDiagramTypeConverter(), materialStrengthConverter, logger),
			new MaterialSteelUSAConverter(logger),
			new MaterialSteelCANConverter(logger),
			new MaterialSteelAUSConverter(materialStrengthConverter, logger),
			new MaterialSteelHKGConverter(materialStrengthConverter, logger),
			new MaterialSteelINDConverter(materialStrengthConverter, logger),
			new MaterialSteelCHNConverter(materialStrengthConverter, logger),
			new MaterialSteelRUSConverter(logger),

			// Concrete
			new MaterialConcreteENConverter(new CementClassConverter(), new AggregateTypeConverter(), new ConcreteDiagramTypeConverter(), logger),
			new MaterialConcreteUSAConverter(logger),
			new MaterialConcreteCANConverter(logger),
			new MaterialConcreteAUSConverter(logger),
			new MaterialConcreteHKGConverter(logger),
			new MaterialConcreteINDConverter(logger),
			new MaterialConcreteCHNConverter(logger),
			new MaterialConcreteRUSConverter(logger),

			// Reinforcement and prestressing steel
			new MaterialReinforcementENConverter(reinforcementDiagramConverter, new ReinforcementTypeConverter(), new FabricationConverter(), new ReinfClassConverter(), barSurfaceConverter, logger),
			new MaterialReinforcementUSAConverter(barSurfaceConverter, logger),
			new MaterialReinforcementCANConverter(logger),
			new MaterialReinforcementAUSConverter(barSurfaceConverter, logger),
			new MaterialReinforcementHKGConverter(logger),
			new MaterialReinforcementINDConverter(logger),
			new MaterialReinforcementCHNConverter(logger),
			new MaterialReinforcementRUSConverter(logger),
			new MaterialPrestressSteelENConverter(new PrestressSteelTypeConverter(), new SurfaceCharacteristicTypeConverter(), new ProductionTypeConverter(), reinforcementDiagramConverter, logger),

			// Welding
			new MaterialWeldingENConverter(logger),
			new MaterialWeldingUSAConverter(logger),
			new MaterialWeldingCANConverter(logger),
			new MaterialWeldingAUSConverter(logger),
			new MaterialWeldingHKGConverter(logger),
			new MaterialWeldingINDConverter(logger),
			new MaterialWeldingCHNConverter(logger),
			new MaterialWeldingRUSConverter(logger),

			// Bolt grades
			new MaterialBoltGradeENConverter(logger),
			new MaterialBoltGradeUSAConverter(logger),
			new MaterialBoltGradeCANConverter(logger),
			new MaterialBoltGradeAUSConverter(logger),
			new MaterialBoltGradeHKGConverter(logger),
			new MaterialBoltGradeINDConverter(logger),
			new MaterialBoltGradeCHNConverter(logger),
			new MaterialBoltGradeRUSConverter(logger),

			// Headed stud grades
			new MaterialHeadedStudGradeENConverter(logger),
			new MaterialHeadedStudGradeUSAConverter(logger),
			new MaterialHeadedStudGradeCANConverter(logger),
			new MaterialHeadedStudGradeAUSConverter(logger),
		};
	}
}
