/*
 * Copies a source IND welding material into a new analysis-model IND welding material. Only the
 * common elastic, thermal, default flag and Fy/Fu values are carried over, with no code-specific
 * extras, and progress is logged as started, properties, then succeeded.
 */
using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Source.Materials.Welding;
using entity = PrideZa.DataModel;

namespace PrideZa.DataModel.Converters.Geometric.Material.Welding
{
	/// <summary>
	/// Converts source MaterialWeldingIND to Idea model MaterialWeldingIND.
	/// </summary>
	public class MaterialWeldingINDConverter : ModelItemConverter<
		PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingIND, PrideZa.DataModel.Entity,
		PrideZa.DataModel.Materials.Welding.MaterialWeldingIND, PrideZa.DataModel.Entity>
	{
		private readonly IMaterialConverterLogger _logger;

		public MaterialWeldingINDConverter(IMaterialConverterLogger logger) => _logger = logger;

		protected override Entity ConvertInternal(
			IConverterContext<Entity, Entity> ctx,
			Entity obj,
			object additionalData = null)
		{
			// Any input that is not this source type, or is null, ends in ArgumentNullException;
			// MaterialStarted is therefore only logged for valid input.
			var source = obj as PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingIND;
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			_logger.MaterialStarted(source.Id);

			var target = new PrideZa.DataModel.Materials.Welding.MaterialWeldingIND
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
				Fu = source.Fu
			};

			// Success is logged with the new target's Id, not the source Id used at the start.
			_logger.Properties(target.Name, target.Fu, target.Fy);
			_logger.MaterialSucceeded(target.Id);
			return target;
		}
	}
}
