/*
 * Maps a Chinese-code reinforcement record from the exchange model onto a material entity. A
 * source flagged for library loading becomes a by-name record with just its name and source id.
 * Any other source carries its elastic and thermal values plus Fy and Epssu. The logger brackets
 * each conversion with start and success calls.
 */
using System;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Reinforcement;


namespace PrideZa.DataModel.Converters.Source.Material.Reinforcement
{
	/// <summary>
	/// Converter for MaterialReinforcementCHN
	/// </summary>
	public sealed class MaterialReinforcementCHNConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatReinforcementCHN, SyneLin.OpenModel.OpenElementId, MaterialBase, Entity>
	{
		private readonly ISourceMaterialConverterLogger _logger;

		/// <summary>
		/// Constructor
		/// </summary>
		public MaterialReinforcementCHNConverter(ISourceMaterialConverterLogger logger)
		{
			this._logger = logger;
		}

		/// <inheritdoc />
		protected override Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null)
		{
			var source = obj as SyneLin.OpenModel.Material.MatReinforcementCHN;
			if (source == null)
			{
				// A null input and an object of another material type both throw here, before
				// anything is logged.
				throw new ArgumentNullException(nameof(source));
			}

			_logger.MaterialStarted(source.Id);

			ReinforcementCHNMaterialByName res;
			// The library branch skips the Properties log and returns only Name and OriginalId.
			// Its success call takes the Id of the new record.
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

			// Only Fy and Epssu are taken beyond the shared elastic and thermal set, and there is
			// no bar surface or grade mapping for this code.
			var material = new MaterialReinforcementCHN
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
