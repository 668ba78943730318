/*
 * Copies an Australian bolt grade that already carries all of its values in the source model into
 * a new MaterialBoltGradeAUS, field by field, with no mapping or library lookup. The start, the
 * grade's name with its Fub and Fyb, and the success are logged in that order.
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
	/// Holds no state but the logger, so one instance can convert any number of grades.
	/// </summary>
	public class MaterialBoltGradeAUSConverter : ModelItemConverter<PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeAUS, PrideZa.DataModel.Entity, PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeAUS, PrideZa.DataModel.Entity>
	{
		private readonly IMaterialConverterLogger _logger;

		public MaterialBoltGradeAUSConverter(IMaterialConverterLogger logger)
		{
			_logger = logger;
		}

		protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<PrideZa.DataModel.Entity, PrideZa.DataModel.Entity> ctx, PrideZa.DataModel.Entity obj, object additionalData = null)
		{
			// A null obj passes this cast and is thrown on below without logging; an object of
			// another type throws InvalidCastException here.
			PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeAUS boltGradeAusTeklaMaterialByName = (PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGradeAUS)obj;
			if (boltGradeAusTeklaMaterialByName == null)
			{
				throw new ArgumentNullException("source");
			}
			_logger.MaterialStarted(boltGradeAusTeklaMaterialByName.Id);
			// IsDefaultMaterial is copied from the source, unlike the by-name routes, which force
			// it to false; every other field maps one to one under the same name.
			PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeAUS boltGradeAusConverted = new PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeAUS
			{
				Name = boltGradeAusTeklaMaterialByName.Name,
				E = boltGradeAusTeklaMaterialByName.E,
				Poisson = boltGradeAusTeklaMaterialByName.Poisson,
				UnitMass = boltGradeAusTeklaMaterialByName.UnitMass,
				SpecificHeatCapacity = boltGradeAusTeklaMaterialByName.SpecificHeatCapacity,
				ThermalExpansion = boltGradeAusTeklaMaterialByName.ThermalExpansion,
				ThermalConductivity = boltGradeAusTeklaMaterialByName.ThermalConductivity,
				IsDefaultMaterial = boltGradeAusTeklaMaterialByName.IsDefaultMaterial,
				Fyb = boltGradeAusTeklaMaterialByName.Fyb,
				Fub = boltGradeAusTeklaMaterialByName.Fub,
				Elongation = boltGradeAusTeklaMaterialByName.Elongation
			};
			_logger.Properties(boltGradeAusConverted.Name, boltGradeAusConverted.Fub, boltGradeAusConverted.Fyb);
			_logger.MaterialSucceeded(boltGradeAusConverted.Id);
			return boltGradeAusConverted;
		}
	}
}
