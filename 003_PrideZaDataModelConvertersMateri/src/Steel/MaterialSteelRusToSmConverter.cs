/*
 * Creates a new steel material for the analysis model from a source definition, copying shared
 * elastic, mass and thermal properties, fy, fu, GammaM and both GammaOV factors.
 */
using PrideZa.DataModel.Materials.Steel;
using CI.StructModel.Libraries.Material.RUS;

namespace PrideZa.DataModel.Converters.Materials.Steel;
public sealed class MaterialSteelRusToSmConverter
{
	public MatSteelRUS Convert(MaterialSteelRUS source)
	{
		var smMaterial = new MatSteelRUS();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		smMaterial.IsDefaultMaterial = false;
		smMaterial.fy = source.Fy;
		smMaterial.fu = source.Fu;
		smMaterial.GammaM = source.GammaM;
		smMaterial.GammaOVfu = source.GammaOVfu;
		smMaterial.GammaOVfy = source.GammaOVfy;
		// The thickness-dependent table is rebuilt by MaterialStrengthConverter, so a source
		// without one leaves the target's table null.
		smMaterial.MaterialStrength = MaterialStrengthConverter.ToSmStrengthProperty(source.MaterialStrength);

		return smMaterial;
	}
}
