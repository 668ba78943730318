using CI.Geometry2D;

namespace PrideZa.DataModel.Converters.Materials.Reinforcement;

/// <summary>
/// Converts MatReinforcementECEN from StructModel to data model representation
/// </summary>
public sealed class SmToMaterialReinforcementEnConverter
{
	/// <summary>
	/// Builds a new data-model entity on every call with a fresh Id, so converting the same source
	/// twice gives two distinct entities.
	/// </summary>
	public PrideZa.DataModel.Materials.Reinforcement.MaterialReinforcementEN Convert(
		CI.StructModel.Libraries.Material.ECEN.MatReinforcementECEN source)
	{
		// A null or empty UserDiagram yields a polygon with an empty Points array, never null.
		// Otherwise each point is copied in order, so 3 points give 3 points.
		PrideZa.DataModel.Common.Geometry2D.Polygon2D? polygon2D = source.UserDiagram is not null && source.UserDiagram.Count > 0
			? new PrideZa.DataModel.Common.Geometry2D.Polygon2D { Points = source.UserDiagram.Select(p => new PrideZa.DataModel.Common.Geometry2D.Point2D(p.X, p.Y)).ToArray() }
			: new PrideZa.DataModel.Common.Geometry2D.Polygon2D { Points = Array.Empty<PrideZa.DataModel.Common.Geometry2D.Point2D>() };
		var mat = new PrideZa.DataModel.Materials.Reinforcement.MaterialReinforcementEN();
		mat.Id = Guid.NewGuid();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		mat.ThermalExpansion = source.ThermalExpansion;
		mat.ThermalConductivity = source.ThermalConductivity;
		mat.SpecificHeatCapacity = source.SpecificHeat;
		mat.IsDefaultMaterial = source.IsDefaultMaterial;
		// Always tagged Custom, whatever the source material was.
		mat.Origin = PrideZa.DataModel.Common.EntityOrigin.Custom;
		mat.G = source.G;
		mat.BarSurface = source.BarSurface;
		mat.Fyk = source.Fyk;
		mat.Ftk = source.Ftk;
		mat.Epsuk = source.Epsuk;
		mat.CoeffFtkByFyk = source.CoeffFtkByFyk;
		mat.Class = source.Class;
		mat.Type = source.Type;
		mat.Fabrication = source.Fabrication;
		mat.DiagramType = source.DiagramType;
		mat.UserDiagram = polygon2D;
		return mat;
	}
}
