/*
 * Creates a new steel material for the analysis model from a source definition, copying shared
 * elastic, mass and thermal properties, fy, fu, f, both phi factors and the thickness-dependent
 * strength table.
 */
using PrideZa.DataModel.Materials.Steel;
using CI.StructModel.Libraries.Material.CHN;

namespace PrideZa.DataModel.Converters.Materials.Steel;
public sealed class MaterialSteelChnToSmConverter
{
	public MatSteelCHN Convert(MaterialSteelCHN source)
	{
		var smMaterial = new MatSteelCHN();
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
		smMaterial.f = source.F;
		// The table passes through MaterialStrengthConverter, which returns null when the source
		// has none.
		smMaterial.MaterialStrength = MaterialStrengthConverter.ToSmStrengthProperty(source.MaterialStrength);

		return smMaterial;
	}
}
