/*
 * Copies a source USA welding material into a new analysis-model USA welding material with the
 * common elastic, thermal, default flag and Fy/Fu values. It logs started, then name, Fu and Fy,
 * then succeeded, and it ignores the context and additional data.
 */
using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Source.Materials.Welding;
using entity = PrideZa.DataModel;

namespace PrideZa.DataModel.Converters.Geometric.Material.Welding
{
	/// <summary>
	/// Converts source MaterialWeldingUSA to Idea model MaterialWeldingUSA.
	/// </summary>
	public class MaterialWeldingUSAConverter : ModelItemConverter<
		PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingUSA, PrideZa.DataModel.Entity,
		PrideZa.DataModel.Materials.Welding.MaterialWeldingUSA, PrideZa.DataModel.Entity>
	{
		private readonly IMaterialConverterLogger _logger;

		public MaterialWeldingUSAConverter(IMaterialConverterLogger logger) => _logger = logger;

		protected override Entity ConvertInternal(
			IConverterContext<Entity, Entity> ctx,
			Entity obj,
			object additionalData = null)
		{
			// Null input or any other entity type becomes null here and ends in
			// ArgumentNullException.
			var source = obj as PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingUSA;
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			_logger.MaterialStarted(source.Id);

			var target = new PrideZa.DataModel.Materials.Welding.MaterialWeldingUSA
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

			// The logged strengths are taken from the target after copying.
			_logger.Properties(target.Name, target.Fu, target.Fy);
			_logger.MaterialSucceeded(target.Id);
			return target;
		}
	}
}
