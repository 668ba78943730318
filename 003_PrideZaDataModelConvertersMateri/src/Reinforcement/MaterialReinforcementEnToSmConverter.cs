/*
 * Maps an EN reinforcement data model object onto a new StructModel ECEN reinforcement material,
 * copying each shown property and casting five enums by value.
 */
namespace PrideZa.DataModel.Converters.Materials.Reinforcement;

/// <summary>
/// Converts MaterialReinforcementEN to StructModel representation
/// </summary>
public sealed class MaterialReinforcementEnToSmConverter
{
	public CI.StructModel.Libraries.Material.ECEN.MatReinforcementECEN Convert(
		PrideZa.DataModel.Materials.Reinforcement.MaterialReinforcementEN source)
	{
		var mat = new CI.StructModel.Libraries.Material.ECEN.MatReinforcementECEN();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		mat.SpecificHeat = source.SpecificHeatCapacity;
		// The default flag is passed through from the source rather than forced to false.
		mat.IsDefaultMaterial = source.IsDefaultMaterial;
		mat.G = source.G;
		// Each enum cast keeps only the numeric value; a member with no counterpart in the target
		// enum still casts without error.
		mat.BarSurface = (CI.StructModel.Libraries.Material.ReinfBarSurface)source.BarSurface;
		mat.Fyk = source.Fyk;
		mat.Ftk = source.Ftk;
		mat.Epsuk = source.Epsuk;
		mat.CoeffFtkByFyk = source.CoeffFtkByFyk;
		mat.Class = (CI.StructModel.Libraries.Material.ReinfClass)source.Class;
		mat.Type = (CI.StructModel.Libraries.Material.ReinfType)source.Type;
		mat.Fabrication = (CI.StructModel.Libraries.Material.ReinfFabrication)source.Fabrication;
		mat.DiagramType = (CI.StructModel.Libraries.Material.ReinfDiagramType)source.DiagramType;
		return mat;
	}
}
