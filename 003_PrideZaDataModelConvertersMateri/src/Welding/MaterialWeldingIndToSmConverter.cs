/*
 * Creates a new welding material for the analysis model from a source definition, copying the
 * shared elastic, mass and thermal properties and the yield and ultimate strengths.
 */
using PrideZa.DataModel.Materials.Welding;
using CI.StructModel.Libraries.Material.IS;

namespace PrideZa.DataModel.Converters.Materials.Welding;
public sealed class MaterialWeldingIndToSmConverter
{
	public WeldingMaterialIS Convert(MaterialWeldingIND source)
	{
		var smMaterial = new WeldingMaterialIS();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		// Always flagged as not a default material.
		smMaterial.IsDefaultMaterial = false;
		smMaterial.fy = source.Fy;
		smMaterial.fu = source.Fu;

		return smMaterial;
	}
}
