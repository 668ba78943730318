/*
 * Converts the Canadian reinforcement data model object into a new StructModel Canadian
 * reinforcement material. It copies the common properties, the yield and ultimate strengths and
 * the ultimate strain, and casts the three enums.
 */
namespace PrideZa.DataModel.Converters.Materials.Reinforcement;

/// <summary>
/// Converts MaterialReinforcementCAN to StructModel representation
/// </summary>
public sealed class MaterialReinforcementCanToSmConverter
{
	public CI.StructModel.Libraries.Material.Canadian.MatReinforcementCAN Convert(
		PrideZa.DataModel.Materials.Reinforcement.MaterialReinforcementCAN source)
	{
		var mat = new CI.StructModel.Libraries.Material.Canadian.MatReinforcementCAN();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		
		mat.IsDefaultMaterial = false;
		// The enum casts here and below map by numeric value, so source and target enum members
		// must share values.
		mat.BarSurface = (CI.StructModel.Libraries.Material.ReinfBarSurface)source.BarSurface;
		mat.Fsy = source.Fsy;
		mat.Fsu = source.Fsu;
		// EpsilonSu in the source becomes Epssu in the target; the value is unchanged.
		mat.Epssu = source.EpsilonSu;
		mat.GradeType = (CI.StructModel.Libraries.Material.Canadian.ReinfGradeTypeCAN)source.GradeType;
		mat.DiagramType = (CI.StructModel.Libraries.Material.ReinfDiagramType)source.DiagramType;
		return mat;
	}
}
