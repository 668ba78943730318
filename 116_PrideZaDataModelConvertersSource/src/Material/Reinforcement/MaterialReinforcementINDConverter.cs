/*
 * Maps an Indian-code reinforcement record from the exchange model onto a material entity. When
 * the source is flagged for the library, only its name and source id go into a by-name record.
 * Otherwise the elastic and thermal values, Fy and Epssu are copied into the full record. Every
 * conversion that passes the type check is logged at its start and on success.
 */
using System;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Reinforcement;


namespace PrideZa.DataModel.Converters.Source.Material.Reinforcement
{
	/// <summary>
	/// Converter for MaterialReinforcementIND
	/// </summary>
	public sealed class MaterialReinforcementINDConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatReinforcementIND, SyneLin.OpenModel.OpenElementId, MaterialBase, Entity>
	{
		private readonly ISourceMaterialConverterLogger _logger;

		/// <summary>
		/// Constructor
		/// </summary>
		public MaterialReinforcementINDConverter(ISourceMaterialConverterLogger logger)
		{
			this._logger = logger;
		}

		/// <inheritdoc />
		protected override Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null)
		{
			var source = obj as SyneLin.OpenModel.Material.MatReinforcementIND;
			if (source == null)
			{
				// A null input or one of another material type throws here, so no start entry is
				// written.
				throw new ArgumentNullException(nameof(source));
			}

			_logger.MaterialStarted(source.Id);

			ReinforcementINDMaterialByName res;
			// The by-name path returns before the Properties log, and its success call takes the
			// new record's Id.
			if (source.LoadFromLibrary)
			{
				res = new()
				{
					Name = source.Name,
					OriginalId = source.Id,
				};

				_logger.MaterialSucceeded(res.Id);
				return res;
			}

			// The full record adds only Fy and Epssu to the shared elastic and thermal set.
			var material = new MaterialReinforcementIND
			{
				OriginalId = source.Id,
				Name = source.Name,
				E = source.E,
				Poisson = source.Poisson,
				UnitMass = source.UnitMass,
				SpecificHeatCapacity = source.SpecificHeat,
				ThermalExpansion = source.ThermalExpansion,
				ThermalConductivity = source.ThermalConductivity,
				IsDefaultMaterial = source.IsDefaultMaterial,
				Fy = source.Fy,
				Epssu = source.Epssu
			};

			_logger.Properties(material.Name, material.Fy, material.Fy);
			_logger.MaterialSucceeded(material.Id);

			return material;
		}
	}
}
