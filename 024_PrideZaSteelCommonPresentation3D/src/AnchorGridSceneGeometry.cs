using System.Collections.Generic;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Parameters of one anchor grid.
/// The grid holds the common geometry and one position per individual anchor.
/// </summary>
public sealed class AnchorGridSceneGeometry
{
	/// <summary>
	/// All anchors of the grid share this name and every size below; only Positions and
	/// HookRotations vary per anchor. The reinforcement members and HookRotations are optional.
	/// When left unset, they are false, zero or an empty list. So HookRotations can hold fewer
	/// entries than Positions, and a reader must check its count before indexing it by position.
	/// Lengths and diameters are in the units of Lcs.
	/// </summary>
	public required string Name { get; init; }

	/// <summary>Local coordinate system of the anchor grid.</summary>
	public required CoordinateSystem Lcs { get; init; }

	/// <summary>Shank length.</summary>
	public required double Length { get; init; }

	/// <summary>Shank diameter.</summary>
	public required double Diameter { get; init; }

	/// <summary>Nut thickness.</summary>
	public required double NutThickness { get; init; }

	/// <summary>Nut diameter.</summary>
	public required double NutDiameter { get; init; }

	/// <summary>Washer thickness.</summary>
	public required double WasherThickness { get; init; }

	/// <summary>Washer diameter.</summary>
	public required double WasherDiameter { get; init; }

	/// <summary>True to draw a washer at the nut.</summary>
	public required bool WasherAtNut { get; init; }

	/// <summary>Washer plate thickness.</summary>
	public required double WasherPlateThickness { get; init; }

	/// <summary>Washer plate dimension.</summary>
	public required double WasherPlateDimension { get; init; }

	/// <summary>True to draw a washer plate.</summary>
	public required bool DrawWasherPlate { get; init; }

	/// <summary>True for a rectangular washer plate.</summary>
	public required bool IsRectangularWasherPlate { get; init; }

	/// <summary>True to draw a hook.</summary>
	public required bool DrawHook { get; init; }

	/// <summary>Hook length.</summary>
	public required double HookLength { get; init; }

	/// <summary>True to draw a jam nut.</summary>
	public required bool DrawJamNut { get; init; }

	/// <summary>Jam nut position.</summary>
	public required double JamNutPosition { get; init; }

	/// <summary>Shank extension.</summary>
	public required double ShankExtension { get; init; }

	/// <summary>True for a reinforcement bar.</summary>
	public bool IsReinforcement { get; init; }

	/// <summary>Mandrel diameter of the reinforcement bar.</summary>
	public double MandrelDiameter { get; init; }

	/// <summary>Hook length of the reinforcement bar.</summary>
	public double ReinforcementHookLength { get; init; }

	/// <summary>Position of each anchor in the local coordinate system.</summary>
	public required IReadOnlyList<Point3D> Positions { get; init; }

	/// <summary>Hook rotation of each anchor, aligned with <see cref="Positions"/>.</summary>
	public IReadOnlyList<double> HookRotations { get; init; } = [];
}
