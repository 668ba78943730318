/*
 * Maps a Canadian-code reinforcement record from the exchange model onto a material entity. A
 * source flagged for the library becomes a by-name record that holds only its name and source id.
 * Any other source has its elastic, thermal, strength and strain values copied, and its grade type
 * is translated by name. Start and success are logged around the conversion.
 */
using System;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Reinforcement;


namespace PrideZa.DataModel.Converters.Source.Material.Reinforcement
{
	/// <summary>
	/// Converter for MaterialReinforcementCAN
	/// </summary>
	public sealed class MaterialReinforcementCANConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatReinforcementCAN, SyneLin.OpenModel.OpenElementId, MaterialBase, Entity>
	{
		private readonly ISourceMaterialConverterLogger _logger;

		/// <summary>
		/// Constructor
		/// </summary>
		public MaterialReinforcementCANConverter(ISourceMaterialConverterLogger logger)
		{
			this._logger = logger;
		}

		/// <inheritdoc />
		protected override Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null)
		{
			var source = obj as SyneLin.OpenModel.Material.MatReinforcementCAN;
			if (source == null)
			{
				// Both a null input and an input of any other material type throw here, before the
				// start is logged.
				throw new ArgumentNullException(nameof(source));
			}

			_logger.MaterialStarted(source.Id);

			ReinforcementCANMaterialByName res;
			// Library-flagged sources keep only Name and OriginalId and skip the Properties log.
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

			// Enum.Parse matches the source grade type by its name, so each source member needs a
			// member of the same name in the target enum. A missing name throws ArgumentException
			// after the start entry, and then no success is logged.
			var material = new MaterialReinforcementCAN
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
				Fsy = source.Fsy,
				Fsu = source.Fsu,
				Epssu = source.Epssu,
				GradeType = (PrideZa.DataModel.Source.Materials.Reinforcement.GradeType)Enum.Parse(typeof(PrideZa.DataModel.Source.Materials.Reinforcement.GradeType), source.GradeType.ToString()),

			};

			_logger.Properties(material.Name, material.Fsy, material.Fsu);
			_logger.MaterialSucceeded(material.Id);

			return material;
		}
	}
}
