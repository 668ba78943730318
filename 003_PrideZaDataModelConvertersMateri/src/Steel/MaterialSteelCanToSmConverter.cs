/*
 * Creates a new steel material for the analysis model from a source definition, copying shared
 * elastic, mass and thermal properties, the yield and ultimate strengths and the Ry and Rt
 * factors; no thickness-dependent strength table is set.
 */
using CI.StructModel.Libraries.Material.Canadian;
using PrideZa.DataModel.Materials.Steel;

namespace PrideZa.DataModel.Converters.Materials.Steel;
public sealed class MaterialSteelCanToSmConverter
{
	public MatSteelCAN Convert(MaterialSteelCAN source)
	{
		var smMaterial = new MatSteelCAN();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		smMaterial.IsDefaultMaterial = false;
		smMaterial.fy = source.Fy;
		smMaterial.fu = source.Fu;
		smMaterial.Ry = source.Ry;
		smMaterial.Rt = source.Rt;

		return smMaterial;
	}
}
