/*
 * Creates a new steel material for the analysis model from a source definition, copying shared
 * elastic, mass and thermal properties and the yield and ultimate strengths.
 */
using PrideZa.DataModel.Materials.Steel;
using CI.StructModel.Libraries.Material.ECEN;

namespace PrideZa.DataModel.Converters.Materials.Steel;
public sealed class MaterialSteelEnToSmConverter
{
	public MatSteelECEN Convert(MaterialSteelEN source)
	{
		var smMaterial = new MatSteelECEN();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		smMaterial.IsDefaultMaterial = false;
		smMaterial.fy = source.Fy;
		smMaterial.fu = source.Fu;
		// fy40, fu40 and both GammaOV factors are copied unchanged; no thickness table is set.
		smMaterial.fy40 = source.Fy40;
		smMaterial.fu40 = source.Fu40;
		smMaterial.GammaOVfy = source.GammaOVfy;
		smMaterial.GammaOVfu = source.GammaOVfu;

		return smMaterial;
	}
}
