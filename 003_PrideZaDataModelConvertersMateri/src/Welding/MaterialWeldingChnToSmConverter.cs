/*
 * Builds a new CHN structural-model welding material, copying the name, elastic, mass and thermal
 * values and setting IsDefaultMaterial to false. No strength values are copied. Loading is cast to
 * WeldLoadTypeCHN by underlying value, not by member name.
 */
using System;
using CI.StructModel.Libraries.Material.CHN;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Materials.Welding;

public sealed class MaterialWeldingChnToSmConverter
{
	public WeldingMaterialCHN Convert(MaterialWeldingCHN source)
	{
		return new WeldingMaterialCHN
		{
			Name = source.Name,
			E = source.E,
			Poisson = source.Poisson,
			UnitMass = source.UnitMass,
			ThermalExpansion = source.ThermalExpansion,
			ThermalConductivity = source.ThermalConductivity,
			IsDefaultMaterial = false,
			Loading = (CI.StructModel.Libraries.Material.WeldLoadTypeCHN)source.Loading
		};
	}
}
