/*
 * Builds a MaterialBoltGradeCAN from a Canadian source grade by copying every value straight
 * across, with no lookup and no failure path after the null check. The start, the name with its
 * Fub and Fyb, and the success are logged around the copy.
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
	/// Keeps only the logger between calls, so it can convert many grades in turn.
	/// </summary>
	public class MaterialBoltGradeCANConverter : ModelItemConverter<PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeCAN, PrideZa.DataModel.Entity, PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeCAN, PrideZa.DataModel.Entity>
	{
		private readonly IMaterialConverterLogger _logger;

		public MaterialBoltGradeCANConverter(IMaterialConverterLogger logger)
		{
			_logger = logger;
		}

		protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<PrideZa.DataModel.Entity, PrideZa.DataModel.Entity> ctx, PrideZa.DataModel.Entity obj, object additionalData = null)
		{
			// Null passes the cast and is rejected just below before any logging; a wrong type
			// throws InvalidCastException on this line.
			PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeCAN boltGradeCanTeklaMaterialByName = (PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeCAN)obj;
			if (boltGradeCanTeklaMaterialByName == null)
			{
				throw new ArgumentNullException("source");
			}
			_logger.MaterialStarted(boltGradeCanTeklaMaterialByName.Id);
			// The source's own IsDefaultMaterial flag is kept, whereas grades resolved from the
			// library always get false; all other fields copy under matching names.
			PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeCAN boltGradeCanConverted = new PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeCAN
			{
				Name = boltGradeCanTeklaMaterialByName.Name,
				E = boltGradeCanTeklaMaterialByName.E,
				Poisson = boltGradeCanTeklaMaterialByName.Poisson,
				UnitMass = boltGradeCanTeklaMaterialByName.UnitMass,
				SpecificHeatCapacity = boltGradeCanTeklaMaterialByName.SpecificHeatCapacity,
				ThermalExpansion = boltGradeCanTeklaMaterialByName.ThermalExpansion,
				ThermalConductivity = boltGradeCanTeklaMaterialByName.ThermalConductivity,
				IsDefaultMaterial = boltGradeCanTeklaMaterialByName.IsDefaultMaterial,
				Fyb = boltGradeCanTeklaMaterialByName.Fyb,
				Fub = boltGradeCanTeklaMaterialByName.Fub,
				Elongation = boltGradeCanTeklaMaterialByName.Elongation
			};
			_logger.Properties(boltGradeCanConverted.Name, boltGradeCanConverted.Fub, boltGradeCanConverted.Fyb);
			_logger.MaterialSucceeded(boltGradeCanConverted.Id);
			return boltGradeCanConverted;
		}
	}
}
