/*
 * Maps an exchange-model MatReinforcementACI to the internal reinforcement model. When
 * LoadFromLibrary is set it returns a ReinforcementUSAMaterialByName holding just the name and
 * source id. Otherwise it builds a MaterialReinforcementUSA from the general, thermal and strength
 * values, and passes the bar surface through the injected ReinfBarSurfaceConverter. Every call
 * logs a start entry and a success entry, and properties are logged only on the full path.
 */
using System;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Reinforcement;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;

namespace PrideZa.DataModel.Converters.Source.Material.Reinforcement;

/// <summary>
/// Class MaterialReinforcementUSAConverter.
/// </summary>
public sealed class MaterialReinforcementUSAConverter : ModelItemConverter<MatReinforcementACI, OpenElementId, MaterialBase, Entity>
{
	/// <summary>
	/// Translates the exchange bar surface value into the internal one. It is used only on the
	/// full-copy path and never for library materials.
	/// </summary>
	private readonly ReinfBarSurfaceConverter _barSurfaceConverter;
	private readonly ISourceMaterialConverterLogger _logger;
	public MaterialReinforcementUSAConverter(ReinfBarSurfaceConverter barSurfaceConverter, ISourceMaterialConverterLogger logger)
	{
		_barSurfaceConverter = barSurfaceConverter;
		_logger = logger;
	}

	/// <inheritdoc />
	protected override DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
	{
		MatReinforcementACI matReinforcementACI = obj as MatReinforcementACI;
		// A null input and an input of another material type both end here, before any logging.
		if (matReinforcementACI == null)
		{
			throw new ArgumentNullException("source");
		}

		_logger.MaterialStarted(matReinforcementACI.Id);
		MaterialBase byNameMaterial;
		if (matReinforcementACI.LoadFromLibrary)
		{
			ReinforcementUSAMaterialByName reinforcementUSAMaterialByName = new ReinforcementUSAMaterialByName
			{
				Name = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).Name,
				OriginalId = ((OpenElementId)matReinforcementACI).Id,
			};
			byNameMaterial = reinforcementUSAMaterialByName;
			_logger.MaterialSucceeded(byNameMaterial.Id);
			return byNameMaterial;
		}
		// The assignment stores the new object in byNameMaterial, which is the value returned at
		// the end. The typed local gives access to Fy for the log call.
		MaterialReinforcementUSA materialReinforcementUSA = (MaterialReinforcementUSA)(byNameMaterial = new MaterialReinforcementUSA
		{
			OriginalId = ((OpenElementId)matReinforcementACI).Id,
			Name = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).Name,
			E = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).E,
			Poisson = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).Poisson,
			UnitMass = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).UnitMass,
			SpecificHeatCapacity = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).SpecificHeat,
			ThermalExpansion = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).ThermalExpansion,
			ThermalConductivity = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).ThermalConductivity,
			IsDefaultMaterial = ((SyneLin.OpenModel.Material.Material)matReinforcementACI).IsDefaultMaterial,
			BarSurface = _barSurfaceConverter.Convert(((MatReinforcement)matReinforcementACI).BarSurface),
			Fy = matReinforcementACI.Fy,
			Epssu = matReinforcementACI.Epssu
		});
		_logger.Properties(materialReinforcementUSA.Name, materialReinforcementUSA.Fy, materialReinforcementUSA.Fy);
		_logger.MaterialSucceeded(materialReinforcementUSA.Id);
		// The returned object is the same instance as materialReinforcementUSA, seen through its
		// MaterialBase type.
		return byNameMaterial;
	}
}
