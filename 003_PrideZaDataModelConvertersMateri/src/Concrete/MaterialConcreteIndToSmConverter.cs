/*
 * Creates a StructModel IND concrete material from the data model object, copying the common
 * properties plus Fck, Epsc2 and Epscu2.
 */
namespace PrideZa.DataModel.Converters.Materials.Concrete;

/// <summary>
/// Converts MaterialConcreteIND to StructModel representation
/// </summary>
public sealed class MaterialConcreteIndToSmConverter
{
	public CI.StructModel.Libraries.Material.IND.MatConcreteIND Convert(
		PrideZa.DataModel.Materials.Concrete.MaterialConcreteIND source)
	{
		var mat = new CI.StructModel.Libraries.Material.IND.MatConcreteIND();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		
		// The default flag is cleared no matter what the source carries.
		mat.IsDefaultMaterial = false;
		mat.Fck = source.Fck;
		mat.Epsc2 = source.Epsc2;
		mat.Epscu2 = source.Epscu2;
		return mat;
	}
}
