/*
 * Converts an OpenModel MatWeldingAUS welding material into a data-model entity and reports each
 * conversion to a material logger. When the source is marked LoadFromLibrary, only its name and id
 * are kept, as a by-name reference. Otherwise the elastic, mass, thermal and default-flag
 * properties are copied along with fu. The logger sees MaterialStarted with the source id, then
 * Properties, then MaterialSucceeded with the new entity's id.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Welding;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Welding;

public sealed class MaterialWeldingAUSConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatWeldingAUS, SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Source.Materials.MaterialBase, PrideZa.DataModel.Entity> {
	private readonly ISourceMaterialConverterLogger _logger;

	/// <summary>
	/// The logger is stored unchecked and is called on every conversion that passes the type check,
	/// so it must not be null.
	/// </summary>
	public MaterialWeldingAUSConverter(ISourceMaterialConverterLogger logger) {
		_logger = logger;
	}

	protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null) {
		SyneLin.OpenModel.Material.MatWeldingAUS source = (SyneLin.OpenModel.Material.MatWeldingAUS)((obj is SyneLin.OpenModel.Material.MatWeldingAUS) ? obj : null);
		// The type check runs before MaterialStarted, so rejected input leaves no trace in the
		// logger.
		if (source == null) {
			throw new ArgumentNullException("source");
		}
		_logger.MaterialStarted(((OpenElementId)source).Id);
		if (((SyneLin.OpenModel.Material.Material)source).LoadFromLibrary) {
			WeldingAUSMaterialByName weldingAUSMaterialByName = new WeldingAUSMaterialByName {
				Name = ((SyneLin.OpenModel.Material.Material)source).Name,
				OriginalId = ((OpenElementId)source).Id
			};
			// Nothing but name and id is set on the by-name entity, so zeros are logged for both
			// numeric values.
			_logger.Properties(((MaterialBase)weldingAUSMaterialByName).Name, 0.0, 0.0);
			_logger.MaterialSucceeded(((Entity)weldingAUSMaterialByName).Id);
			return weldingAUSMaterialByName;
		}
		MaterialWeldingAUS materialWeldingAUS = new MaterialWeldingAUS {
			OriginalId = ((OpenElementId)source).Id,
			Name = ((SyneLin.OpenModel.Material.Material)source).Name,
			E = ((SyneLin.OpenModel.Material.Material)source).E,
			Poisson = ((SyneLin.OpenModel.Material.Material)source).Poisson,
			UnitMass = ((SyneLin.OpenModel.Material.Material)source).UnitMass,
			SpecificHeatCapacity = ((SyneLin.OpenModel.Material.Material)source).SpecificHeat,
			ThermalExpansion = ((SyneLin.OpenModel.Material.Material)source).ThermalExpansion,
			ThermalConductivity = ((SyneLin.OpenModel.Material.Material)source).ThermalConductivity,
			IsDefaultMaterial = ((SyneLin.OpenModel.Material.Material)source).IsDefaultMaterial,
			Fu = source.fu
		};
		_logger.Properties(((MaterialBase)materialWeldingAUS).Name, ((MaterialWelding)materialWeldingAUS).Fu, 0.0);
		_logger.MaterialSucceeded(((Entity)materialWeldingAUS).Id);
		return materialWeldingAUS;
	}
}
