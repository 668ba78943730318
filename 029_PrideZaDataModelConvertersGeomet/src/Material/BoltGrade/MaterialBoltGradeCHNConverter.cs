/*
 * Copies a Chinese bolt grade whose values are all present in the source model into a new
 * MaterialBoltGradeCHN, one field at a time and without consulting any mapping or library. Logging
 * brackets the copy: start first, then the name with its Fub and Fyb, then success.
 */
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Material;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Materials;
using System;

namespace PrideZa.DataModel.Converters.Geometric.Material.BoltGrade
{
	/// <summary>
	/// Besides the logger nothing is kept between calls, so each conversion stands on its own.
	/// </summary>
	public class MaterialBoltGradeCHNConverter : ModelItemConverter<PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeCHN, PrideZa.DataModel.Entity, PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeCHN, PrideZa.DataModel.Entity>
	{
		private readonly IMaterialConverterLogger _logger;

		public MaterialBoltGradeCHNConverter(IMaterialConverterLogger logger)
		{
			_logger = logger;
		}

		protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<PrideZa.DataModel.Entity, PrideZa.DataModel.Entity> ctx, PrideZa.DataModel.Entity obj, object additionalData = null)
		{
			// A null obj survives the cast and is thrown on below with nothing logged; an object
			// of another type throws InvalidCastException here.
			PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeCHN boltGradeChnTeklaMaterialByName = (PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeCHN)obj;
			if (boltGradeChnTeklaMaterialByName == null)
			{
				throw new ArgumentNullException("source");
			}
			_logger.MaterialStarted(boltGradeChnTeklaMaterialByName.Id);
			// IsDefaultMaterial comes from the source rather than being forced to false as on the
			// by-name routes; the remaining fields copy one to one.
			PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeCHN boltGradeChnConverted = new PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeCHN
			{
				Name = boltGradeChnTeklaMaterialByName.Name,
				E = boltGradeChnTeklaMaterialByName.E,
				Poisson = boltGradeChnTeklaMaterialByName.Poisson,
				UnitMass = boltGradeChnTeklaMaterialByName.UnitMass,
				SpecificHeatCapacity = boltGradeChnTeklaMaterialByName.SpecificHeatCapacity,
				ThermalExpansion = boltGradeChnTeklaMaterialByName.ThermalExpansion,
				ThermalConductivity = boltGradeChnTeklaMaterialByName.ThermalConductivity,
				IsDefaultMaterial = boltGradeChnTeklaMaterialByName.IsDefaultMaterial,
				Fyb = boltGradeChnTeklaMaterialByName.Fyb,
				Fub = boltGradeChnTeklaMaterialByName.Fub,
				Elongation = boltGradeChnTeklaMaterialByName.Elongation
			};
			_logger.Properties(boltGradeChnConverted.Name, boltGradeChnConverted.Fub, boltGradeChnConverted.Fyb);
			_logger.MaterialSucceeded(boltGradeChnConverted.Id);
			return boltGradeChnConverted;
		}
	}
}
