/*
 * Creates a new steel material for the analysis model from a source definition, carrying over
 * shared elastic, mass and thermal properties, fy, fu and both GammaOV factors.
 */
using PrideZa.DataModel.Materials.Steel;
using CI.StructModel.Libraries.Material.IND;

namespace PrideZa.DataModel.Converters.Materials.Steel;
public sealed class MaterialSteelIndToSmConverter
{
	public MatSteelIND Convert(MaterialSteelIND source)
	{
		var smMaterial = new MatSteelIND();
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
		// MaterialStrengthConverter rebuilds the thickness table entry by entry and gives null
		// when the source has none.
		smMaterial.MaterialStrength = MaterialStrengthConverter.ToSmStrengthProperty(source.MaterialStrength);

		return smMaterial;
	}
}
