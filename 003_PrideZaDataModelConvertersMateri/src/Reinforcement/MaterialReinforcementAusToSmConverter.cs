/*
 * Creates a new reinforcement material for the analysis model from a source bar definition,
 * copying shared elastic, mass and thermal properties plus bar surface, Fsy, Fsu, EpsilonSy,
 * EpsilonSu, ductility class and diagram type.
 */
using CI.StructModel.Libraries.Material.AUS;
using PrideZa.DataModel.Materials.Reinforcement;

namespace PrideZa.DataModel.Converters.Materials.Reinforcement;
public sealed class MaterialReinforcementAusToSmConverter
{
	public MatReinforcementAUS Convert(MaterialReinforcementAUS source)
	{
		var smMaterial = new MatReinforcementAUS();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		// Always flagged as not a default material, whatever the source held.
		smMaterial.IsDefaultMaterial = false;
		smMaterial.BarSurface = (CI.StructModel.Libraries.Material.ReinfBarSurface)source.BarSurface;
		smMaterial.Fsy = source.Fsy;
		smMaterial.Fsu = source.Fsu;
		smMaterial.EpsilonSy = source.EpsilonSy;
		smMaterial.EpsilonSu = source.EpsilonSu;
		smMaterial.DuctilityClass = (DuctilityClassAUS)source.DuctilityClass;
		smMaterial.DiagramType = (CI.StructModel.Libraries.Material.ReinfDiagramType)source.DiagramType;

		return smMaterial;
	}
}
