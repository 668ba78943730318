/*
 * Creates a new welding material for the analysis model from a source definition, copying only the
 * shared elastic, mass and thermal properties and the electrode; no strengths are set.
 */
using PrideZa.DataModel.Materials.Welding;
using CI.StructModel.Libraries.Material.HKG;

namespace PrideZa.DataModel.Converters.Materials.Welding;
public sealed class MaterialWeldingHkgToSmConverter
{
	public WeldingMaterialHKG Convert(MaterialWeldingHKG source)
	{
		var smMaterial = new WeldingMaterialHKG();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		smMaterial.IsDefaultMaterial = false;

		// The source EnElectrode value lands in the target's EcenElectrode.
		smMaterial.EcenElectrode = source.EnElectrode;

		return smMaterial;
	}
}
