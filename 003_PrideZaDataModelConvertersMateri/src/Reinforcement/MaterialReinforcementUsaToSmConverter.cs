/*
 * Builds a StructModel ACI reinforcement material from the USA data model object, copying the
 * common properties and Fy, Fu and Epssu into a new instance.
 */
namespace PrideZa.DataModel.Converters.Materials.Reinforcement;

/// <summary>
/// Converts MaterialReinforcementUSA to StructModel representation
/// </summary>
public sealed class MaterialReinforcementUsaToSmConverter
{
	public CI.StructModel.Libraries.Material.American.MatReinforcementACI Convert(
		PrideZa.DataModel.Materials.Reinforcement.MaterialReinforcementUSA source)
	{
		var mat = new CI.StructModel.Libraries.Material.American.MatReinforcementACI();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		
		// The default flag is always cleared, whatever the source holds.
		mat.IsDefaultMaterial = false;
		mat.Fy = source.Fy;
		mat.Fu = source.Fu;
		mat.Epssu = source.Epssu;
		
		return mat;
	}
}
