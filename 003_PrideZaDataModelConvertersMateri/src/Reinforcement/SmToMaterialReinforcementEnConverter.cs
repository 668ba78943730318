/*
 * Converts in the reverse direction, from a StructModel ECEN reinforcement material to a new data
 * model object. It copies the fields the forward EN converter writes, and adds a fresh Id, a fixed
 * origin and the user diagram points.
 */
using CI.Geometry2D;

namespace PrideZa.DataModel.Converters.Materials.Reinforcement;

/// <summary>
/// Converts MatReinforcementECEN from StructModel to data model representation
/// </summary>
public sealed class SmToMaterialReinforcementEnConverter
{
	public PrideZa.DataModel.Materials.Reinforcement.MaterialReinforcementEN Convert(
		CI.StructModel.Libraries.Material.ECEN.MatReinforcementECEN source)
	{
		// A null or empty UserDiagram yields a polygon with an empty Points array, so the result
		// never holds null. Otherwise each point's X and Y are copied in order; for example, three
		// points give a three-element array.
		PrideZa.DataModel.Common.Geometry2D.Polygon2D? polygon2D = source.UserDiagram is not null && source.UserDiagram.Count > 0
			? new PrideZa.DataModel.Common.Geometry2D.Polygon2D { Points = source.UserDiagram.Select(p => new PrideZa.DataModel.Common.Geometry2D.Point2D(p.X, p.Y)).ToArray() }
			: new PrideZa.DataModel.Common.Geometry2D.Polygon2D { Points = Array.Empty<PrideZa.DataModel.Common.Geometry2D.Point2D>() };
		// Each call draws a new Guid, so converting the same source twice gives two objects with
		// different Ids. Origin is always Custom, whatever the source.
		var mat = new PrideZa.DataModel.Materials.Reinforcement.MaterialReinforcementEN
		{
			Id = Guid.NewGuid(),
			Name = source.Name,
			E = source.E,
			Poisson = source.Poisson,
			UnitMass = source.UnitMass,
			ThermalExpansion = source.ThermalExpansion,
			ThermalConductivity = source.ThermalConductivity,
			SpecificHeatCapacity = source.SpecificHeat,
			IsDefaultMaterial = source.IsDefaultMaterial,
			Origin = PrideZa.DataModel.Common.EntityOrigin.Custom,
			G = source.G,
			BarSurface = (PrideZa.DataModel.Materials.Reinforcement.BarSurface)source.BarSurface,
			Fyk = source.Fyk,
			Ftk = source.Ftk,
			Epsuk = source.Epsuk,
			CoeffFtkByFyk = source.CoeffFtkByFyk,
			Class = (PrideZa.DataModel.Materials.Reinforcement.Class)source.Class,
			Type = (PrideZa.DataModel.Materials.Reinforcement.ReinforcementType)source.Type,
			Fabrication = (PrideZa.DataModel.Materials.Reinforcement.Fabrication)source.Fabrication,
			DiagramType = (PrideZa.DataModel.Materials.Reinforcement.DiagramType)source.DiagramType,
			UserDiagram = polygon2D,
		};
		return mat;
	}
}
