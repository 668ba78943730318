/*
 * Creates a new steel material for the analysis model from a source definition, copying shared
 * elastic, mass and thermal properties, fy, fu and both GammaOV factors.
 */
using PrideZa.DataModel.Materials.Steel;
using CI.StructModel.Libraries.Material.HKG;

namespace PrideZa.DataModel.Converters.Materials.Steel;
public sealed class MaterialSteelHkgToSmConverter
{
	public MatSteelHKG Convert(MaterialSteelHKG source)
	{
		var smMaterial = new MatSteelHKG();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		smMaterial.IsDefaultMaterial = false;
		smMaterial.fy = source.Fy;
		smMaterial.fu = source.Fu;
		smMaterial.GammaOVfy = source.GammaOVfy;
		smMaterial.GammaOVfu = source.GammaOVfu;
		// The thickness-dependent table goes through MaterialStrengthConverter, so an absent
		// source table stays null.
		smMaterial.MaterialStrength = MaterialStrengthConverter.ToSmStrengthProperty(source.MaterialStrength);

		return smMaterial;
	}
}
