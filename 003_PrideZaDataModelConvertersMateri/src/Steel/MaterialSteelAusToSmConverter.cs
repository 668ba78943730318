/*
 * Creates a new steel material for the analysis model from a source definition, copying shared
 * elastic, mass and thermal properties, the yield and ultimate strengths and their two phi
 * factors.
 */
using CI.StructModel.Libraries.Material.AUS;
using PrideZa.DataModel.Materials.Steel;

namespace PrideZa.DataModel.Converters.Materials.Steel;
public sealed class MaterialSteelAusToSmConverter
{
	public MatSteelAUS Convert(MaterialSteelAUS source)
	{
		var smMaterial = new MatSteelAUS();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		smMaterial.IsDefaultMaterial = false;
		smMaterial.fy = source.Fy;
		smMaterial.fu = source.Fu;
		smMaterial.PhiOMFy = source.PhiOMFy;
		smMaterial.PhiOMFu = source.PhiOMFu;
		// The thickness-dependent strength table goes through MaterialStrengthConverter, so a
		// missing table stays null.
		smMaterial.MaterialStrength = MaterialStrengthConverter.ToSmStrengthProperty(source.MaterialStrength);

		return smMaterial;
	}
}
