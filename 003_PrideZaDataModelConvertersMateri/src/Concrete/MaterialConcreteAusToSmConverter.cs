/*
 * Builds a new StructModel AUS concrete material for each call. It copies the shared elastic, mass
 * and thermal properties, then the AUS strength and strain values, from the data model object.
 */
namespace PrideZa.DataModel.Converters.Materials.Concrete;

/// <summary>
/// Converts MaterialConcreteAUS to StructModel representation
/// </summary>
public sealed class MaterialConcreteAusToSmConverter
{
	public CI.StructModel.Libraries.Material.AUS.MatConcreteAUS Convert(
		PrideZa.DataModel.Materials.Concrete.MaterialConcreteAUS source)
	{
		var mat = new CI.StructModel.Libraries.Material.AUS.MatConcreteAUS();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		
		// Always marks the result as non-default, whatever the source says.
		mat.IsDefaultMaterial = false;
		mat.Fcc = source.Fcc;
		mat.Fcm = source.Fcm;
		mat.EpsilonCp = source.EpsilonCp;
		mat.CalculateDependentValues = source.CalculateDependentValues;
		return mat;
	}
}
