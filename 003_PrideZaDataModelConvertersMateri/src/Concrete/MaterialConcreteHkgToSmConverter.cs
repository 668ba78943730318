/*
 * Creates a StructModel HKG concrete material from the data model object, copying the common
 * properties plus Fcu and Epscu2.
 */
namespace PrideZa.DataModel.Converters.Materials.Concrete;

/// <summary>
/// Converts MaterialConcreteHKG to StructModel representation
/// </summary>
public sealed class MaterialConcreteHkgToSmConverter
{
	public CI.StructModel.Libraries.Material.HKG.MatConcreteHKG Convert(
		PrideZa.DataModel.Materials.Concrete.MaterialConcreteHKG source)
	{
		var mat = new CI.StructModel.Libraries.Material.HKG.MatConcreteHKG();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		
		// Always non-default here, whatever the source holds.
		mat.IsDefaultMaterial = false;
		mat.Fcu = source.Fcu;
		mat.Epscu2 = source.Epscu2;
		return mat;
	}
}
