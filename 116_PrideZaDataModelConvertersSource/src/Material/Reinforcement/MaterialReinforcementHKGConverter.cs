/*
 * Maps a Hong Kong-code reinforcement record from the exchange model onto a material entity. A
 * library-flagged source yields a by-name record holding only its name and source id. Any other
 * source keeps its elastic and thermal values together with Fy and Epssu. Start and success are
 * logged for every conversion that gets past the type check.
 */
using System;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Reinforcement;


namespace PrideZa.DataModel.Converters.Source.Material.Reinforcement
{
	/// <summary>
	/// Converter for MaterialReinforcementHKG
	/// </summary>
	public sealed class MaterialReinforcementHKGConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatReinforcementHKG, SyneLin.OpenModel.OpenElementId, MaterialBase, Entity>
	{
		private readonly ISourceMaterialConverterLogger _logger;

		/// <summary>
		/// Constructor
		/// </summary>
		public MaterialReinforcementHKGConverter(ISourceMaterialConverterLogger logger)
		{
			this._logger = logger;
		}

		/// <inheritdoc />
		protected override Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null)
		{
			var source = obj as SyneLin.OpenModel.Material.MatReinforcementHKG;
			if (source == null)
			{
				// Reached for null input and for objects of any other material type, before the
				// start is logged.
				throw new ArgumentNullException(nameof(source));
			}

			_logger.MaterialStarted(source.Id);

			ReinforcementHKGMaterialByName res;
			// Library materials return early with only Name and OriginalId set, and without the
			// Properties log.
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

			// Beyond the shared elastic and thermal values, this record takes only Fy and Epssu.
			var material = new MaterialReinforcementHKG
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
