/*
 * Creates a new StructModel Canadian concrete material for each call. It copies the common
 * properties and then the Canadian strength and strain values.
 */
namespace PrideZa.DataModel.Converters.Materials.Concrete;

/// <summary>
/// Converts MaterialConcreteCAN to StructModel representation
/// </summary>
public sealed class MaterialConcreteCanToSmConverter
{
	public CI.StructModel.Libraries.Material.Canadian.MatConcreteCAN Convert(
		PrideZa.DataModel.Materials.Concrete.MaterialConcreteCAN source)
	{
		var mat = new CI.StructModel.Libraries.Material.Canadian.MatConcreteCAN();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		
		mat.IsDefaultMaterial = false;
		// The source's Fc feeds the target's Fcc; the names differ, but the value is passed on
		// unchanged.
		mat.Fcc = source.Fc;
		mat.Fr = source.Fr;
		mat.Fct = source.Fct;
		mat.Epscp = source.Epscp;
		mat.Epscu = source.Epscu;
		mat.CalculateDependentValues = source.CalculateDependentValues;
		return mat;
	}
}
