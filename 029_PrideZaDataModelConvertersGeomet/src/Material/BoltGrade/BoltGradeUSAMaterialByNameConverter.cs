/*
 * Resolves a US bolt grade given only by name into a MaterialBoltGradeUSA. A custom target held in
 * the context's bolt-grade mapping wins outright; otherwise the mapping's library element is used,
 * and failing that the material property library is searched by name for a USA bolt grade. Values
 * from the found element fill a new object, and every outcome, success or failure, is logged, with
 * failures then thrown.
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
using MaterialBoltGradeUSA = PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeUSA;

namespace PrideZa.DataModel.Converters.Geometric.Material.BoltGrade
{
	public class BoltGradeUSAMaterialByNameConverter : ModelItemConverter<PrideZa.DataModel.Source.Materials.BoltGrade.BoltGradeUSAMaterialByName, PrideZa.DataModel.Entity, PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeUSA, PrideZa.DataModel.Entity>
	{
		private readonly IMprlManager _mprlManager;
		private readonly IMaterialConverterLogger _logger;

		public BoltGradeUSAMaterialByNameConverter(IMprlManager mprlManager, IMaterialConverterLogger logger)
		{
			_mprlManager = mprlManager;
			_logger = logger;
		}

		protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<PrideZa.DataModel.Entity, PrideZa.DataModel.Entity> ctx, PrideZa.DataModel.Entity obj, object additionalData = null)
		{
			// Null reaches the check below unlogged; an object of another type makes this cast
			// throw InvalidCastException.
			BoltGradeUSAMaterialByName boltGradeUsa = (BoltGradeUSAMaterialByName)obj;
			if (boltGradeUsa == null)
			{
				throw new ArgumentNullException("source");
			}
			_logger.MaterialStarted(boltGradeUsa.Id);
			IMprlElement element = null;
			// When the context keeps no IPhysicalItemMappingLookup, the library search is the only
			// route.
			IPhysicalItemMappingLookup physicalItemMappingLookup = ctx.GetModelItemMapping() as IPhysicalItemMappingLookup;
			BoltGradeMaterialMapping mapping;
			if (physicalItemMappingLookup != null && physicalItemMappingLookup.TryGetBoltGradeMapping(boltGradeUsa, out mapping))
			{
				if (mapping.CustomTarget is MaterialBoltGradeUSA boltGradeUsaCustom)
				{
					_logger.Properties(boltGradeUsaCustom.Name, boltGradeUsaCustom.Fub, boltGradeUsaCustom.Fyb);
					_logger.MaterialSucceeded(boltGradeUsaCustom.Id);
					return boltGradeUsaCustom;
				}
				// A mismatched custom target ends the conversion with an error instead of trying
				// the library.
				if (mapping.CustomTarget != null)
				{
					InvalidOperationException customEx = new InvalidOperationException($"Custom conversion for '{boltGradeUsa.Name}' has type '{mapping.CustomTarget.GetType().Name}' but converter expects 'MaterialBoltGradeUSA'.");
					_logger.MaterialFailed(customEx);
					throw customEx;
				}

				// A null element here means the mapping gave no library element, so the search
				// below runs; a non-null one is used without the USA country filter.
				element = mapping.MprlElement;
			}

			if (element == null)
			{
				element = _mprlManager.GetMprlElement(boltGradeUsa.Name, Guid.Empty, new MprlFilter
				{
					ContainerType = TableContainerType.Property,
					MaterialFilter = MaterialType.BoltGrade,
					CountryCodeFilter = Diner.CountryCode.USA
				});
			}

			// Both interface checks must hold on the same element; a null element, or one that is
			// not a bolt grade, reaches the exception below.
			if (element is IMprlMaterial material && element is IMprlMaterialBoltGrade boltGrade)
			{
				// IsDefaultMaterial is always false here, and the name comes from the library
				// element rather than the source.
				MaterialBoltGradeUSA boltGradeUsaConverted = new MaterialBoltGradeUSA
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
				_logger.Properties(boltGradeUsaConverted.Name, boltGradeUsaConverted.Fub, boltGradeUsaConverted.Fyb);
				_logger.MaterialSucceeded(boltGradeUsaConverted.Id);
				return boltGradeUsaConverted;
			}

			InvalidOperationException ex = new InvalidOperationException("Material with name '" + boltGradeUsa.Name + "' and type 'BoltGrade' not found in MPRL database.");
			_logger.MaterialFailed(ex);
			throw ex;
		}
	}
}
