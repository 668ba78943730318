/*
 * Converts an OpenModel MatWeldingCHN welding material into a WeldingCHNMaterialByName reference
 * when LoadFromLibrary is set, and into a full MaterialWeldingCHN otherwise. The full form copies
 * the shared elastic, mass and thermal properties and the default flag, plus Ffw, fuw and Loading.
 * Logging brackets each accepted conversion with MaterialStarted on the source id and
 * MaterialSucceeded on the new entity's id.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Welding;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Welding;

public sealed class MaterialWeldingCHNConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatWeldingCHN, SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Source.Materials.MaterialBase, PrideZa.DataModel.Entity> {
	private readonly ISourceMaterialConverterLogger _logger;

	public MaterialWeldingCHNConverter(ISourceMaterialConverterLogger logger) {
		_logger = logger;
	}

	protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null) {
		SyneLin.OpenModel.Material.MatWeldingCHN source = (SyneLin.OpenModel.Material.MatWeldingCHN)((obj is SyneLin.OpenModel.Material.MatWeldingCHN) ? obj : null);
		if (source == null) {
			// The type check comes before any logging, so rejected input produces no
			// MaterialStarted call.
			throw new ArgumentNullException("source");
		}
		_logger.MaterialStarted(((OpenElementId)source).Id);
		if (((SyneLin.OpenModel.Material.Material)source).LoadFromLibrary) {
			WeldingCHNMaterialByName weldingCHNMaterialByName = new WeldingCHNMaterialByName {
				Name = ((SyneLin.OpenModel.Material.Material)source).Name,
				OriginalId = ((OpenElementId)source).Id
			};
			// Unlike the full branch, this branch makes no Properties call, so only start and
			// success are logged for a by-name material.
			_logger.MaterialSucceeded(((Entity)weldingCHNMaterialByName).Id);
			return weldingCHNMaterialByName;
		}
		MaterialWeldingCHN materialWeldingCHN = new MaterialWeldingCHN {
			OriginalId = ((OpenElementId)source).Id,
			Name = ((SyneLin.OpenModel.Material.Material)source).Name,
			E = ((SyneLin.OpenModel.Material.Material)source).E,
			Poisson = ((SyneLin.OpenModel.Material.Material)source).Poisson,
			UnitMass = ((SyneLin.OpenModel.Material.Material)source).UnitMass,
			SpecificHeatCapacity = ((SyneLin.OpenModel.Material.Material)source).SpecificHeat,
			ThermalExpansion = ((SyneLin.OpenModel.Material.Material)source).ThermalExpansion,
			ThermalConductivity = ((SyneLin.OpenModel.Material.Material)source).ThermalConductivity,
			IsDefaultMaterial = ((SyneLin.OpenModel.Material.Material)source).IsDefaultMaterial,
			Ffw = source.Ffw,
			fuw = source.fuw,
			Loading = source.Loading
		};
		// fuw is logged as the second value and the third is fixed at 0.0; Ffw and Loading are not
		// logged.
		_logger.Properties(((MaterialBase)materialWeldingCHN).Name, materialWeldingCHN.fuw, 0.0);
		_logger.MaterialSucceeded(((Entity)materialWeldingCHN).Id);
		return materialWeldingCHN;
	}
}
