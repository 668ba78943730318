/*
 * Copies a source RUS welding material into a new analysis-model RUS welding material. Unlike the
 * other welding converters, the strength value comes from the source's Rwun and lands in Fu, and
 * WeldingType and FlatPosition are carried along.
 */
using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Source.Materials.Welding;
using entity = PrideZa.DataModel;

namespace PrideZa.DataModel.Converters.Geometric.Material.Welding
{
	/// <summary>
	/// Converts source MaterialWeldingRUS to Idea model MaterialWeldingRUS.
	/// </summary>
	public class MaterialWeldingRUSConverter : ModelItemConverter<
		PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingRUS, PrideZa.DataModel.Entity,
		PrideZa.DataModel.Materials.Welding.MaterialWeldingRUS, PrideZa.DataModel.Entity>
	{
		private readonly IMaterialConverterLogger _logger;

		public MaterialWeldingRUSConverter(IMaterialConverterLogger logger) => _logger = logger;

		protected override Entity ConvertInternal(
			IConverterContext<Entity, Entity> ctx,
			Entity obj,
			object additionalData = null)
		{
			// Null or a different entity type both fail here with ArgumentNullException, before
			// any logging.
			var source = obj as PrideZa.DataModel.Source.Materials.Welding.MaterialWeldingRUS;
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			_logger.MaterialStarted(source.Id);

			// Rwun is written to Fu, and no Fy assignment appears in this initializer.
			var target = new PrideZa.DataModel.Materials.Welding.MaterialWeldingRUS
			{
				Name = source.Name,
				E = source.E,
				Poisson = source.Poisson,
				UnitMass = source.UnitMass,
				SpecificHeatCapacity = source.SpecificHeatCapacity,
				ThermalExpansion = source.ThermalExpansion,
				ThermalConductivity = source.ThermalConductivity,
				IsDefaultMaterial = source.IsDefaultMaterial,
				Fu = source.Rwun,
				WeldingType = Enum.Parse<PrideZa.DataModel.Materials.Welding.WeldingTypeRUS>(source.WeldingType),
				FlatPosition = source.FlatPosition
			};

			_logger.Properties(target.Name, target.Fu, target.Fu);
			// Success is reported only after the target is fully built; no failure path logs
			// MaterialFailed here.
			_logger.MaterialSucceeded(target.Id);
			return target;
		}
	}
}
