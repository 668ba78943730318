/*
 * Creates a MaterialBoltGradeEN from a European source grade by copying each stored value straight
 * across, without any mapping or library search. The start, the name with its Fub and Fyb, and the
 * success are logged in that order, and only null input fails.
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
	/// Carries nothing across calls except the logger, so it can convert grades one after another.
	/// </summary>
	public class MaterialBoltGradeENConverter : ModelItemConverter<PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeEN, PrideZa.DataModel.Entity, PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeEN, PrideZa.DataModel.Entity>
	{
		private readonly IMaterialConverterLogger _logger;

		public MaterialBoltGradeENConverter(IMaterialConverterLogger logger)
		{
			_logger = logger;
		}

		protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<PrideZa.DataModel.Entity, PrideZa.DataModel.Entity> ctx, PrideZa.DataModel.Entity obj, object additionalData = null)
		{
			// Null gets through this cast and is rejected below before logging starts; any other
			// type makes the cast throw InvalidCastException.
			PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeEN boltGradeEnTeklaMaterialByName = (PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeEN)obj;
			if (boltGradeEnTeklaMaterialByName == null)
			{
				throw new ArgumentNullException("source");
			}
			_logger.MaterialStarted(boltGradeEnTeklaMaterialByName.Id);
			// The source's IsDefaultMaterial value is preserved, while by-name lookups always set
			// false; every other field copies under the same name.
			PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeEN boltGradeEnConverted = new PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeEN
			{
				Name = boltGradeEnTeklaMaterialByName.Name,
				E = boltGradeEnTeklaMaterialByName.E,
				Poisson = boltGradeEnTeklaMaterialByName.Poisson,
				UnitMass = boltGradeEnTeklaMaterialByName.UnitMass,
				SpecificHeatCapacity = boltGradeEnTeklaMaterialByName.SpecificHeatCapacity,
				ThermalExpansion = boltGradeEnTeklaMaterialByName.ThermalExpansion,
				ThermalConductivity = boltGradeEnTeklaMaterialByName.ThermalConductivity,
				IsDefaultMaterial = boltGradeEnTeklaMaterialByName.IsDefaultMaterial,
				Fyb = boltGradeEnTeklaMaterialByName.Fyb,
				Fub = boltGradeEnTeklaMaterialByName.Fub,
				Elongation = boltGradeEnTeklaMaterialByName.Elongation
			};
			_logger.Properties(boltGradeEnConverted.Name, boltGradeEnConverted.Fub, boltGradeEnConverted.Fyb);
			_logger.MaterialSucceeded(boltGradeEnConverted.Id);
			return boltGradeEnConverted;
		}
	}
}
