/*
 * Converts an OpenModel MatWeldingEc2 welding material into a MaterialWeldingEN entity, or into a
 * WeldingENMaterialByName reference when the source is flagged LoadFromLibrary. The reference
 * keeps only the name and source id. The full entity copies the shared elastic, mass and thermal
 * properties, the default flag, fu as Fu, and BetaW. Every accepted conversion logs
 * MaterialStarted with the source id, then Properties, then MaterialSucceeded with the created
 * entity's id.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Welding;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Welding;

public sealed class MaterialWeldingENConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatWeldingEc2, SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Source.Materials.MaterialBase, PrideZa.DataModel.Entity> {
	private readonly ISourceMaterialConverterLogger _logger;

	public MaterialWeldingENConverter(ISourceMaterialConverterLogger logger) {
		_logger = logger;
	}

	protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null) {
		SyneLin.OpenModel.Material.MatWeldingEc2 source = (SyneLin.OpenModel.Material.MatWeldingEc2)((obj is SyneLin.OpenModel.Material.MatWeldingEc2) ? obj : null);
		if (source == null) {
			// Thrown before MaterialStarted, so null or wrong-typed input is never logged.
			throw new ArgumentNullException("source");
		}
		_logger.MaterialStarted(((OpenElementId)source).Id);
		if (((SyneLin.OpenModel.Material.Material)source).LoadFromLibrary) {
			WeldingENMaterialByName weldingENMaterialByName = new WeldingENMaterialByName {
				Name = ((SyneLin.OpenModel.Material.Material)source).Name,
				OriginalId = ((OpenElementId)source).Id
			};
			// With only name and id set on the reference, both logged numeric values are 0.0.
			_logger.Properties(((MaterialBase)weldingENMaterialByName).Name, 0.0, 0.0);
			_logger.MaterialSucceeded(((Entity)weldingENMaterialByName).Id);
			return weldingENMaterialByName;
		}
		MaterialWeldingEN materialWeldingEN = new MaterialWeldingEN {
			OriginalId = ((OpenElementId)source).Id,
			Name = ((SyneLin.OpenModel.Material.Material)source).Name,
			E = ((SyneLin.OpenModel.Material.Material)source).E,
			Poisson = ((SyneLin.OpenModel.Material.Material)source).Poisson,
			UnitMass = ((SyneLin.OpenModel.Material.Material)source).UnitMass,
			SpecificHeatCapacity = ((SyneLin.OpenModel.Material.Material)source).SpecificHeat,
			ThermalExpansion = ((SyneLin.OpenModel.Material.Material)source).ThermalExpansion,
			ThermalConductivity = ((SyneLin.OpenModel.Material.Material)source).ThermalConductivity,
			IsDefaultMaterial = ((SyneLin.OpenModel.Material.Material)source).IsDefaultMaterial,
			Fu = source.fu,
			BetaW = source.BetaW
		};
		// Fu is logged but BetaW is not, and the third logged value is 0.0 on this branch too.
		_logger.Properties(((MaterialBase)materialWeldingEN).Name, ((MaterialWelding)materialWeldingEN).Fu, 0.0);
		_logger.MaterialSucceeded(((Entity)materialWeldingEN).Id);
		return materialWeldingEN;
	}
}
