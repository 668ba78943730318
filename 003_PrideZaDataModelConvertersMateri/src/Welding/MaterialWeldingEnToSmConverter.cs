/*
 * Creates a new welding material for the analysis model from a source weld definition, copying
 * shared elastic, mass and thermal properties plus the yield and ultimate strengths.
 */
using PrideZa.DataModel.Materials.Welding;
using CI.StructModel.Libraries.Material.ECEN;

namespace PrideZa.DataModel.Converters.Materials.Welding;
public sealed class MaterialWeldingEnToSmConverter
{
	public WeldingMaterialECEN Convert(MaterialWeldingEN source)
	{
		var smMaterial = new WeldingMaterialECEN();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		smMaterial.IsDefaultMaterial = false;
		smMaterial.fy = source.Fy;
		smMaterial.fu = source.Fu;
		// Both beta values and the flag are copied unchanged, so each stays available to the
		// target.
		smMaterial.UseBetaWMod = source.UseBetaWMod;
		smMaterial.BetaW = source.BetaW;
		smMaterial.BetaWMod = source.BetaWMod;

		return smMaterial;
	}
}
