/*
 * Turns an Australian-code reinforcement record from the exchange model into a material entity. A
 * source flagged for library loading becomes a by-name record that keeps only its name and source
 * id. Any other source has its elastic, thermal, strength and strain values copied, and its bar
 * surface is mapped through the injected surface converter. The logger records the start and the
 * success of each conversion, and strengths are logged only for the full record.
 */
using System;
using System.Text;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Reinforcement;

namespace PrideZa.DataModel.Converters.Source.Material.Reinforcement
{
	/// <summary>
	/// Converter for AUS reinforcement
	/// </summary>
	public sealed class MaterialReinforcementAUSConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatReinforcementAUS, SyneLin.OpenModel.OpenElementId, MaterialBase, PrideZa.DataModel.Entity>
	{
		private readonly ReinfBarSurfaceConverter _barSurfaceConverter;
		private readonly ISourceMaterialConverterLogger _logger;

		/// <summary>
		/// Constructor
		/// </summary>
		public MaterialReinforcementAUSConverter(ReinfBarSurfaceConverter barSurfaceConverter, ISourceMaterialConverterLogger logger)
		{
			this._barSurfaceConverter = barSurfaceConverter;
			this._logger = logger;
		}

		/// <inheritdoc />
		protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null)
		{
			var source = obj as SyneLin.OpenModel.Material.MatReinforcementAUS;
			if (source == null)
			{
				// A null input and an object of another material type both end up here, before
				// anything is logged, so neither leaves a start entry.
				throw new ArgumentNullException(nameof(source));
			}

			_logger.MaterialStarted(source.Id);

			ReinforcementAUSMaterialByName res;
			// The library branch returns early and skips the Properties log. Its success call
			// takes the Id of the new by-name record.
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

			var material = new MaterialReinforcementAUS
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
				BarSurface = _barSurfaceConverter.Convert(source.BarSurface),
				Fsy = source.Fy,
				Fsu = source.Fu,
				EpsilonSy = source.Epssy,
				EpsilonSu = source.Epssu,
				DuctilityClass = source.DuctilityClass
			};

			_logger.Properties(material.Name, material.Fsu, material.Fsy);
			_logger.MaterialSucceeded(material.Id);

			return material;
		}
	}
}
