/*
 * The material converters of each design code, as PhysToGeomConvProviderFactory registers them,
 * and the converter of a steel's strength table on thickness that the steels of several codes
 * share. Each set holds the code's steel and concrete converters and the bolt grade and welding
 * converters the code has; a grade given by name only is looked up in the library through the
 * MPRL manager.
 */
using System.Linq;
using SyneLin.MPRL;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Material.BoltGrade;
using PrideZa.DataModel.Converters.Geometric.Material.Concrete;
using PrideZa.DataModel.Converters.Geometric.Material.Steel;
using PrideZa.DataModel.Converters.Geometric.Material.Welding;
using Src = PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;
using Tgt = PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Converters.Geometric.Material.Common
{
	/// <summary>
	/// Copies every thickness level of a steel's strength table.
	/// </summary>
	public class MaterialStrengthOnThicknessConverter : ModelItemConverter<Src.MaterialStrengthOnThickness, Entity, Tgt.MaterialStrengthOnThickness, Entity>
	{
		/// <summary>
		/// Builds a new target table rather than sharing the source's: the levels are copied one by
		/// one, so an empty source list gives an empty table and null levels are not skipped.
		/// </summary>
		protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
		{
			// A null input, or one that is not a source strength table, throws here before
			// anything is built.
			var source = obj as Src.MaterialStrengthOnThickness ?? throw new System.ArgumentNullException(nameof(obj));
			// Levels keep their source order, and each carries its MaxThickness with the Fy, Fu
			// and F that hold up to it; no level is sorted, merged or checked.
			return new Tgt.MaterialStrengthOnThickness
			{
				StrengthLevels = source.StrengthLevels
					.Select(level => new Tgt.MaterialStrengthOnThicknessLevel { MaxThickness = level.MaxThickness, Fy = level.Fy, Fu = level.Fu, F = level.F })
					.ToList(),
			};
		}
	}

	/// <summary>
	/// The EN set reads all four materials from their values, with no converter that looks up a
	/// grade by name.
	/// </summary>
	internal static class ENMaterialConverters
	{
		/// <summary>
		/// Each call builds a new array of new converters, all sharing the one logger; the order is
		/// steel, concrete, bolt grade, welding, as in every set below.
		/// </summary>
		internal static IAbstractConverter<Entity, Entity>[] Create(IMaterialConverterLogger logger, IMprlManager mprlManager) =>
			[new MaterialSteelENConverter(logger), new MaterialConcreteENConverter(logger), new MaterialBoltGradeENConverter(logger), new MaterialWeldingENConverter(logger)];
	}

	/// <summary>
	/// In the USA set the bolt grade goes through the MPRL manager by name, while steel, concrete
	/// and welding are converted from their values.
	/// </summary>
	internal static class USAMaterialConverters
	{
		/// <summary>
		/// Only the bolt grade converter here gets the MPRL manager; the other three get just the
		/// logger.
		/// </summary>
		internal static IAbstractConverter<Entity, Entity>[] Create(IMaterialConverterLogger logger, IMprlManager mprlManager) =>
			[new MaterialSteelUSAConverter(logger), new MaterialConcreteUSAConverter(logger), new BoltGradeUSAMaterialByNameConverter(mprlManager, logger), new MaterialWeldingUSAConverter(logger)];
	}

	/// <summary>
	/// In the AUS set it is the welding that is looked up by name through the MPRL manager; the
	/// bolt grade comes from its values.
	/// </summary>
	internal static class AUSMaterialConverters
	{
		internal static IAbstractConverter<Entity, Entity>[] Create(IMaterialConverterLogger logger, IMprlManager mprlManager) =>
			[new MaterialSteelAUSConverter(logger), new MaterialConcreteAUSConverter(logger), new MaterialBoltGradeAUSConverter(logger), new WeldingAUSMaterialByNameConverter(mprlManager, logger)];
	}

	/// <summary>
	/// The CAN set has no welding converter, so it returns three converters instead of four.
	/// </summary>
	internal static class CANMaterialConverters
	{
		internal static IAbstractConverter<Entity, Entity>[] Create(IMaterialConverterLogger logger, IMprlManager mprlManager) =>
			[new MaterialSteelCANConverter(logger), new MaterialConcreteCANConverter(logger), new MaterialBoltGradeCANConverter(logger)];
	}

	/// <summary>
	/// The HKG set has steel, concrete and welding but no bolt grade converter.
	/// </summary>
	internal static class HKGMaterialConverters
	{
		internal static IAbstractConverter<Entity, Entity>[] Create(IMaterialConverterLogger logger, IMprlManager mprlManager) =>
			[new MaterialSteelHKGConverter(logger), new MaterialConcreteHKGConverter(logger), new MaterialWeldingHKGConverter(logger)];
	}

	/// <summary>
	/// The IND set has the same three kinds as HKG: steel, concrete and welding, with no bolt
	/// grade.
	/// </summary>
	internal static class INDMaterialConverters
	{
		internal static IAbstractConverter<Entity, Entity>[] Create(IMaterialConverterLogger logger, IMprlManager mprlManager) =>
			[new MaterialSteelINDConverter(logger), new MaterialConcreteINDConverter(logger), new MaterialWeldingINDConverter(logger)];
	}

	/// <summary>
	/// The CHN set has steel, concrete and bolt grade but no welding converter.
	/// </summary>
	internal static class CHNMaterialConverters
	{
		internal static IAbstractConverter<Entity, Entity>[] Create(IMaterialConverterLogger logger, IMprlManager mprlManager) =>
			[new MaterialSteelCHNConverter(logger), new MaterialConcreteCHNConverter(logger), new MaterialBoltGradeCHNConverter(logger)];
	}

	/// <summary>
	/// The RUS set, like the USA one, looks up its bolt grade by name and converts the other three
	/// from their values.
	/// </summary>
	internal static class RUSMaterialConverters
	{
		internal static IAbstractConverter<Entity, Entity>[] Create(IMaterialConverterLogger logger, IMprlManager mprlManager) =>
			[new MaterialSteelRUSConverter(logger), new MaterialConcreteRUSConverter(logger), new BoltGradeRUSMaterialByNameConverter(mprlManager, logger), new MaterialWeldingRUSConverter(logger)];
	}
}
