/*
 * Decides whether an anchor grid has a mortar layer of positive thickness between its base plate
 * and its concrete block, and builds that layer as plate scene geometry.
 */
namespace PrideZa.SteelCommon.Scene3D;

using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.SteelCommon.Presentation3D.ViewModels;

public static class MortarJointSceneGeometryFactory
{
	public static bool HasMortarJoint(IAnchorGrid grid)
	{
		if (grid.BasePlate == null
			|| grid.ConcreteBlock == null
			|| grid.BasePlateContact is not IBasePlateContact contact
			|| contact.Type != BasePlateContactType.Mortar)
		{
			return false;
		}

		return contact.Thickness > 0;
	}

	/// <summary>
	/// Returns null unless the joint exists and both parts have an LCS and a non-empty outline.
	/// MortarJointGeometry then builds the plate, and CreatePlate turns it into scene geometry; a
	/// null from either step gives null.
	/// </summary>
	public static PlateSceneGeometry? Create(IAnchorGrid grid)
	{
		if (!HasMortarJoint(grid)
			|| grid.BasePlate?.LCS == null
			|| !(grid.BasePlate.Geometry?.Outline?.Count > 0)
			|| grid.ConcreteBlock?.LCS == null
			|| !(grid.ConcreteBlock.Geometry?.Outline?.Count > 0))
		{
			return null;
		}

		Plate? mortarPlate = MortarJointGeometry.Create(grid.BasePlate, grid.ConcreteBlock, grid.BasePlateContact);
		return mortarPlate == null ? null : PlateSceneGeometryFactory.CreatePlate(mortarPlate);
	}
}
