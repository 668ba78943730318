/*
 * Copies a data model CHN concrete material into a new StructModel CHN instance: first the common
 * elastic, mass and thermal values, then Fcc, Ft and FckCube.
 */
namespace PrideZa.DataModel.Converters.Materials.Concrete;

/// <summary>
/// Converts MaterialConcreteCHN to StructModel representation
/// </summary>
public sealed class MaterialConcreteChnToSmConverter
{
	public CI.StructModel.Libraries.Material.CHN.MatConcreteCHN Convert(
		PrideZa.DataModel.Materials.Concrete.MaterialConcreteCHN source)
	{
		var mat = new CI.StructModel.Libraries.Material.CHN.MatConcreteCHN();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		
		// The result is non-default regardless of the source.
		mat.IsDefaultMaterial = false;
		mat.Fcc = source.Fcc;
		mat.Ft = source.Ft;
		mat.FckCube = source.FckCube;
		return mat;
	}
}
