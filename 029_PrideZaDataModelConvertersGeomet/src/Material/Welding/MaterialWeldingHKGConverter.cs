/*
 * Copies a source HKG welding material field by field into a new analysis-model HKG welding
 * material, carrying EnElectrode across alongside the common elastic, thermal and strength values.
 * It logs start, properties and success in the same order as the other welding converters, and it
 * never touches the context or additional data.
 */
using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Source.Materials.Welding;
using entity = PrideZa.DataModel;

namespace PrideZa.DataModel.Converters.Geometric.Material.Welding
{
	/// <summary>
	/// Converts source MaterialWeldingHKG to Idea model MaterialWeldingHKG.
	/// </summary>
	public class MaterialWeldingHKGConverter : ModelItemConverter<
		PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingHKG, PrideZa.DataModel.Entity,
		PrideZa.DataModel.Materials.Welding.MaterialWeldingHKG, PrideZa.DataModel.Entity>
	{
		private readonly IMaterialConverterLogger _logger;

		public MaterialWeldingHKGConverter(IMaterialConverterLogger logger) => _logger = logger;

		protected override Entity ConvertInternal(
			IConverterContext<Entity, Entity> ctx,
			Entity obj,
			object additionalData = null)
		{
			// A wrong entity type becomes null here and is reported as an ArgumentNullException,
			// not as a cast error.
			var source = obj as PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingHKG;
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			_logger.MaterialStarted(source.Id);

			var target = new PrideZa.DataModel.Materials.Welding.MaterialWeldingHKG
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
				EnElectrode = source.EnElectrode
			};

			// Fu is passed before Fy, matching the logger call order the other converters use.
			_logger.Properties(target.Name, target.Fu, target.Fy);
			_logger.MaterialSucceeded(target.Id);
			return target;
		}
	}
}
