/*
 * Turns a Russian bolt grade known only by name into a MaterialBoltGradeRUS, trying three routes
 * in order: a custom target from the context's bolt-grade mapping, the mapping's library element,
 * then a library search by name limited to RUS bolt grades. A library element's values are copied
 * into a new object. Each outcome is logged, and failures are logged before they are thrown.
 */
using SyneLin.MPRL;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Material;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Material;
using PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Materials;
using System;
using Diner = CI;
using MaterialBoltGradeRUS = PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeRUS;

namespace PrideZa.DataModel.Converters.Geometric.Material.BoltGrade
{
	public class BoltGradeRUSMaterialByNameConverter : ModelItemConverter<PrideZa.DataModel.Source.Materials.BoltGrade.BoltGradeRUSMaterialByName, PrideZa.DataModel.Entity, PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeRUS, PrideZa.DataModel.Entity>
	{
		private readonly IMprlManager _mprlManager;
		private readonly IMaterialConverterLogger _logger;

		public BoltGradeRUSMaterialByNameConverter(IMprlManager mprlManager, IMaterialConverterLogger logger)
		{
			_mprlManager = mprlManager;
			_logger = logger;
		}

		protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<PrideZa.DataModel.Entity, PrideZa.DataModel.Entity> ctx, PrideZa.DataModel.Entity obj, object additionalData = null)
		{
			// A null obj passes this cast and is caught just below, before anything is logged; a
			// non-null object of another type throws InvalidCastException here instead.
			BoltGradeRUSMaterialByName boltGradeRus = (BoltGradeRUSMaterialByName)obj;
			if (boltGradeRus == null)
			{
				throw new ArgumentNullException("source");
			}
			_logger.MaterialStarted(boltGradeRus.Id);
			IMprlElement element = null;
			IPhysicalItemMappingLookup physicalItemMappingLookup = ctx.GetModelItemMapping() as IPhysicalItemMappingLookup;
			BoltGradeMaterialMapping mapping;
			if (physicalItemMappingLookup != null && physicalItemMappingLookup.TryGetBoltGradeMapping(boltGradeRus, out mapping))
			{
				if (mapping.CustomTarget is MaterialBoltGradeRUS boltGradeRusCustom)
				{
					_logger.Properties(boltGradeRusCustom.Name, boltGradeRusCustom.Fub, boltGradeRusCustom.Fyb);
					_logger.MaterialSucceeded(boltGradeRusCustom.Id);
					return boltGradeRusCustom;
				}
				// A custom target of any other type fails the conversion rather than falling back
				// to the library.
				if (mapping.CustomTarget != null)
				{
					InvalidOperationException customEx = new InvalidOperationException($"Custom conversion for '{boltGradeRus.Name}' has type '{mapping.CustomTarget.GetType().Name}' but converter expects 'MaterialBoltGradeRUS'.");
					_logger.MaterialFailed(customEx);
					throw customEx;
				}

				// This may be null, which leads to the search below; a mapped element skips the
				// RUS filter and only has to pass the interface test.
				element = mapping.MprlElement;
			}

			if (element == null)
			{
				element = _mprlManager.GetMprlElement(boltGradeRus.Name, Guid.Empty, new MprlFilter
				{
					ContainerType = TableContainerType.Property,
					MaterialFilter = MaterialType.BoltGrade,
					CountryCodeFilter = Diner.CountryCode.RUS
				});
			}

			// The common physical values and the bolt values come from two views of the same
			// element; a null element, or one lacking either view, falls through to the failure.
			if (element is IMprlMaterial material && element is IMprlMaterialBoltGrade boltGrade)
			{
				// The name is taken from the library element, not the source, and
				// IsDefaultMaterial is always false on this route.
				MaterialBoltGradeRUS boltGradeRusConverted = new MaterialBoltGradeRUS
				{
					Name = boltGrade.Name,
					E = material.E,
					Poisson = material.Poisson,
					UnitMass = material.UnitMass,
					SpecificHeatCapacity = material.SpecificHeat,
					ThermalExpansion = material.ThermalExpansion,
					ThermalConductivity = material.ThermalConductivity,
					IsDefaultMaterial = false,
					Fyb = boltGrade.Fyb,
					Fub = boltGrade.Fub,
					Elongation = boltGrade.Elongation
				};
				_logger.Properties(boltGradeRusConverted.Name, boltGradeRusConverted.Fub, boltGradeRusConverted.Fyb);
				_logger.MaterialSucceeded(boltGradeRusConverted.Id);
				return boltGradeRusConverted;
			}

			InvalidOperationException ex = new InvalidOperationException("Material with name '" + boltGradeRus.Name + "' and type 'BoltGrade RUS' not found in MPRL database.");
			_logger.MaterialFailed(ex);
			throw ex;
		}
	}
}
