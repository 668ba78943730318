/*
 * Converts a source steel given by its values into the steel of the geometric model, one converter
 * per design code. The common elastic, mass and thermal values, Fy and Fu are copied by the base
 * class; each code's converter copies the values its own steel carries, and a strength table on
 * thickness goes through the context. Start, name with Fu and Fy, and success are logged in that
 * order, as the bolt grade and welding converters do.
 */
using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using Src = PrideZa.DataModel.Source.Materials.Steel;
using Tgt = PrideZa.DataModel.Materials.Steel;

namespace PrideZa.DataModel.Converters.Geometric.Material.Steel
{
	public abstract class MaterialSteelConverter<TSource, TTarget> : ModelItemConverter<TSource, Entity, TTarget, Entity>
		where TSource : Src.MaterialSteel
		where TTarget : Tgt.MaterialSteel
	{
		private readonly IMaterialConverterLogger _logger;

		protected MaterialSteelConverter(IMaterialConverterLogger logger) => _logger = logger;

		/// <summary>The steel of the code with the values only that code carries.</summary>
		protected abstract Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, TSource source);

		protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
		{
			var source = obj as TSource ?? throw new ArgumentNullException(nameof(obj));
			_logger.MaterialStarted(source.Id);

			Tgt.MaterialSteel target = CodeValues(ctx, source) with
			{
				Name = source.Name,
				E = source.E,
				Poisson = source.Poisson,
				UnitMass = source.UnitMass,
				SpecificHeatCapacity = source.SpecificHeatCapacity,
				ThermalExpansion = source.ThermalExpansion,
				ThermalConductivity = source.ThermalConductivity,
				IsDefaultMaterial = source.IsDefaultMaterial,
				Fy = source.Fy,
				Fu = source.Fu,
			};

			_logger.Properties(target.Name, target.Fu, target.Fy);
			_logger.MaterialSucceeded(target.Id);
			return target;
		}

		/// <summary>The strength table on thickness, imported when the source steel has one.</summary>
		protected static Tgt.MaterialStrength.MaterialStrengthOnThickness? Strength(IConverterContext<Entity, Entity> ctx, Src.MaterialStrength.MaterialStrengthOnThickness? table) =>
			table is null ? null : ctx.Import<Tgt.MaterialStrength.MaterialStrengthOnThickness>(table);
	}

	public class MaterialSteelENConverter(IMaterialConverterLogger logger) : MaterialSteelConverter<Src.MaterialSteelEN, Tgt.MaterialSteelEN>(logger)
	{
		protected override Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, Src.MaterialSteelEN source) =>
			new Tgt.MaterialSteelEN { Fy40 = source.Fy40, Fu40 = source.Fu40 };
	}

	public class MaterialSteelUSAConverter(IMaterialConverterLogger logger) : MaterialSteelConverter<Src.MaterialSteelUSA, Tgt.MaterialSteelUSA>(logger)
	{
		protected override Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, Src.MaterialSteelUSA source) =>
			new Tgt.MaterialSteelUSA();
	}

	public class MaterialSteelAUSConverter(IMaterialConverterLogger logger) : MaterialSteelConverter<Src.MaterialSteelAUS, Tgt.MaterialSteelAUS>(logger)
	{
		protected override Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, Src.MaterialSteelAUS source) =>
			new Tgt.MaterialSteelAUS { PhiOMFy = source.PhiOMFy, PhiOMFu = source.PhiOMFu, MaterialStrength = Strength(ctx, source.MaterialStrength) };
	}

	public class MaterialSteelCANConverter(IMaterialConverterLogger logger) : MaterialSteelConverter<Src.MaterialSteelCAN, Tgt.MaterialSteelCAN>(logger)
	{
		protected override Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, Src.MaterialSteelCAN source) =>
			new Tgt.MaterialSteelCAN();
	}

	public class MaterialSteelCHNConverter(IMaterialConverterLogger logger) : MaterialSteelConverter<Src.MaterialSteelCHN, Tgt.MaterialSteelCHN>(logger)
	{
		protected override Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, Src.MaterialSteelCHN source) =>
			new Tgt.MaterialSteelCHN { PhiOMFy = source.PhiOMFy, PhiOMFu = source.PhiOMFu, MaterialStrength = Strength(ctx, source.MaterialStrength) };
	}

	public class MaterialSteelHKGConverter(IMaterialConverterLogger logger) : MaterialSteelConverter<Src.MaterialSteelHKG, Tgt.MaterialSteelHKG>(logger)
	{
		protected override Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, Src.MaterialSteelHKG source) =>
			new Tgt.MaterialSteelHKG { GammaOVfy = source.GammaOVfy, GammaOVfu = source.GammaOVfu, MaterialStrength = Strength(ctx, source.MaterialStrength) };
	}

	public class MaterialSteelINDConverter(IMaterialConverterLogger logger) : MaterialSteelConverter<Src.MaterialSteelIND, Tgt.MaterialSteelIND>(logger)
	{
		protected override Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, Src.MaterialSteelIND source) =>
			new Tgt.MaterialSteelIND { GammaOVfy = source.GammaOVfy, GammaOVfu = source.GammaOVfu, MaterialStrength = Strength(ctx, source.MaterialStrength) };
	}

	public class MaterialSteelRUSConverter(IMaterialConverterLogger logger) : MaterialSteelConverter<Src.MaterialSteelRUS, Tgt.MaterialSteelRUS>(logger)
	{
		protected override Tgt.MaterialSteel CodeValues(IConverterContext<Entity, Entity> ctx, Src.MaterialSteelRUS source) =>
			new Tgt.MaterialSteelRUS { GammaM = source.GammaM };
	}
}
