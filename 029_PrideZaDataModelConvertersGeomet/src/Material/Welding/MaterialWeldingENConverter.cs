/*
 * Copies a source EN welding material field by field into a new analysis-model EN welding
 * material, including the BetaW, BetaWMod and UseBetaWMod settings. Logger calls run in a fixed
 * order: started with the source Id, then the copy's name, Fu and Fy, then succeeded with the
 * copy's Id.
 */
using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Source.Materials.Welding;
using entity = PrideZa.DataModel;

namespace PrideZa.DataModel.Converters.Geometric.Material.Welding
{
	/// <summary>
	/// Converts source MaterialWeldingEN to Idea model MaterialWeldingEN.
	/// </summary>
	public class MaterialWeldingENConverter : ModelItemConverter<
		PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingEN, PrideZa.DataModel.Entity,
		PrideZa.DataModel.Materials.Welding.MaterialWeldingEN, PrideZa.DataModel.Entity>
	{
		/// <summary>
		/// Receives every progress call for this converter; the constructor sets it once and
		/// nothing here checks it for null.
		/// </summary>
		private readonly IMaterialConverterLogger _logger;

		public MaterialWeldingENConverter(IMaterialConverterLogger logger) => _logger = logger;

		protected override Entity ConvertInternal(
			IConverterContext<Entity, Entity> ctx,
			Entity obj,
			object additionalData = null)
		{
			// The as-cast yields null both for a null input and for any other entity type, so
			// either case ends in the ArgumentNullException below before anything is logged.
			var source = obj as PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingEN;
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			_logger.MaterialStarted(source.Id);

			var target = new PrideZa.DataModel.Materials.Welding.MaterialWeldingEN
			{
				Name = source.Name,
				E = source.E,
				Poisson = source.Poisson,
				UnitMass = source.UnitMass,
				SpecificHeatCapacity = source.SpecificHeatCapacity,
				ThermalExpansion = source.ThermalExpansion,
				ThermalConductivity = source.ThermalConductivity,
				IsDefaultMaterial = source.IsDefaultMaterial,
				// Fy, Fu
				Fy = source.Fy,
				Fu = source.Fu,
				UseBetaWMod = source.UseBetaWMod,
				BetaW = source.BetaW,
				BetaWMod = source.BetaWMod
			};

			// Values are read back from the target, so the log shows what was actually copied.
			_logger.Properties(target.Name, target.Fu, target.Fy);
			_logger.MaterialSucceeded(target.Id);
			return target;
		}
	}
}
