/*
 * Turns an exchange-model MatReinforcementRUS into an internal reinforcement material. A source
 * flagged LoadFromLibrary becomes a ReinforcementRUSMaterialByName with only its name and source
 * id; any other source becomes a MaterialReinforcementRUS with its general, thermal and strength
 * values copied. Both paths write a start entry and a success entry to the shared logger.
 */
using System;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Reinforcement;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;

namespace PrideZa.DataModel.Converters.Source.Material.Reinforcement;

/// <summary>
/// Class MaterialReinforcementRUSConverter.
/// </summary>
public sealed class MaterialReinforcementRUSConverter : ModelItemConverter<MatReinforcementRUS, OpenElementId, MaterialBase, Entity>
{
	private readonly ISourceMaterialConverterLogger _logger;
	public MaterialReinforcementRUSConverter(ISourceMaterialConverterLogger logger)
	{
		_logger = logger;
	}

	/// <inheritdoc />
	protected override DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
	{
		// Any input that is not a MatReinforcementRUS, null included, throws ArgumentNullException
		// before anything is logged.
		var source = obj as MatReinforcementRUS ?? throw new ArgumentNullException("source");
		_logger.MaterialStarted(source.Id);
		// The library path copies no properties and writes no Properties entry. The success entry
		// carries the new entity's Id, while the source id is kept only in OriginalId.
		if (source.LoadFromLibrary)
		{
			MaterialBase byNameMaterial = new ReinforcementRUSMaterialByName
			{
				Name = source.Name,
				OriginalId = source.Id
			};
			_logger.MaterialSucceeded(byNameMaterial.Id);
			return byNameMaterial;
		}

		var material = new MaterialReinforcementRUS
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
		MaterialBase result = material;
		_logger.Properties(material.Name, material.Fy, material.Fy);
		_logger.MaterialSucceeded(material.Id);
		return result;
	}
}
