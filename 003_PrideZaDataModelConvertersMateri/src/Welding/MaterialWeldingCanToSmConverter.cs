/*
 * Builds a new CAN structural-model welding material from the editable one. It copies the name,
 * elastic, mass and thermal values, maps Fy and Fu to fy and fu, and always sets IsDefaultMaterial
 * to false.
 */
using System;
using CI.StructModel.Libraries.Material.Canadian;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Materials.Welding;

public sealed class MaterialWeldingCanToSmConverter
{
	public WeldingMaterialCAN Convert(MaterialWeldingCAN source)
	{
		return new WeldingMaterialCAN
		{
			Name = source.Name,
			E = source.E,
			Poisson = source.Poisson,
			UnitMass = source.UnitMass,
			ThermalExpansion = source.ThermalExpansion,
			ThermalConductivity = source.ThermalConductivity,
			IsDefaultMaterial = false,
			fy = source.Fy,
			fu = source.Fu
		};
	}
}
