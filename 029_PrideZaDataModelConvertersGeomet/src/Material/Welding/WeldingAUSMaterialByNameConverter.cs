/*
 * Resolves an Australian welding material named in the source into an analysis-model AUS welding
 * material. A welding mapping from the context takes priority: a ready-made AUS target is returned
 * as-is, a target of another type fails, and a mapped repository element is used if present.
 * Otherwise the material manager is searched by the source name. The found element must be both a
 * material and a welding material; its properties fill a new target, and anything else logs a
 * failure and throws.
 */
using System;
using System.Runtime.InteropServices;
using SyneLin.MPRL;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Material;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Source.Materials.Welding;
using MaterialWeldingAUS = PrideZa.DataModel.Materials.Welding.MaterialWeldingAUS;

namespace PrideZa.DataModel.Converters.Geometric.Material.Welding
{
	/// <summary>
	/// Converts source to model using MPRL database - search by name, GUID ignored.
	/// </summary>
	public class WeldingAUSMaterialByNameConverter : ModelItemConverter<
		WeldingAUSMaterialByName, Entity,
		MaterialWeldingAUS, Entity>
	{
		private readonly IMprlManager _mprlManager;
		private readonly IMaterialConverterLogger _logger;

		public WeldingAUSMaterialByNameConverter(IMprlManager mprlManager, IMaterialConverterLogger logger)
		{
			_mprlManager = mprlManager;
			_logger = logger;
		}

		protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
		{
			var source = obj as WeldingAUSMaterialByName;
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			_logger.MaterialStarted(source.Id);

			// Stays null unless a mapping supplies an element, which triggers the name search
			// below.
			IMprlElement repository = null;
			// When the context's mapping is not a physical item lookup, or holds no welding
			// mapping for this source, the code goes straight to the database search.
			if (ctx.GetModelItemMapping() is IPhysicalItemMappingLookup modelMappingLookup
			    && modelMappingLookup.TryGetWeldingMapping(source, out WeldingMaterialMapping weldingMapping))
			{
				// A custom AUS target is returned unchanged, with no database query.
				if (weldingMapping.CustomTarget is MaterialWeldingAUS customTarget)
				{
					_logger.Properties(customTarget.Name, customTarget.Fu, customTarget.Fy);
					_logger.MaterialSucceeded(customTarget.Id);
					return customTarget;
				}
				else if (weldingMapping.CustomTarget != null)
				{
					// A custom target of any other type is logged as a failure and then thrown.
					var typeMismatch = new InvalidOperationException($"Custom conversion for '{source.Name}' has type '{weldingMapping.CustomTarget.GetType().Name}' but converter expects 'MaterialWeldingAUS'.");
					_logger.MaterialFailed(typeMismatch);
					throw typeMismatch;
				}

				// This may still be null, in which case the name search below runs.
				repository = weldingMapping.MprlElement;
			}

			// The search uses the source name and is limited to database containers, welding
			// materials and the given country code.
			if (repository == null)
				repository = _mprlManager.GetMprlElement(source.Name, Guid.Empty, new MprlFilter
				{
					ContainerType = TableContainerType.Database,
					MaterialFilter = MaterialType.Welding,
					CountryCodeFilter = CI.CountryCode.AUS
				});

			// Both interfaces are required, because the elastic and thermal values come from one
			// and Fu from the other.
			if (repository is IMprlMaterial material && repository is IMprlWeldingMaterial mprlWeldingMaterial)
			{
				// Name is taken from the database element, not the source; Fy is fixed at 0.0 and
				// IsDefaultMaterial at false.
				var target = new MaterialWeldingAUS
				{
					Name = repository.Name,
					E = material.E,
					Poisson = material.Poisson,
					UnitMass = material.UnitMass,
					SpecificHeatCapacity = material.SpecificHeat,
					ThermalExpansion = material.ThermalExpansion,
					ThermalConductivity = material.ThermalConductivity,
					IsDefaultMaterial = false,
					Fy = 0.0,
					Fu = mprlWeldingMaterial.Fu
				};

				_logger.Properties(target.Name, target.Fu, target.Fy);
				_logger.MaterialSucceeded(target.Id);
				return target;
			}

			// Reached when no element was found or the element lacks either interface.
			var error = new InvalidOperationException($"Material with name '{source.Name}' and type 'WeldingMaterial AUS' not found in MPRL database.");
			_logger.MaterialFailed(error);
			throw error;
		}
	}
}
