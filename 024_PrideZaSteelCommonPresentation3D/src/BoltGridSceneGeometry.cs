using System.Collections.Generic;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Parameters of one bolt grid. The grid holds the
/// common geometry and one position per individual bolt.
/// </summary>
public sealed class BoltGridSceneGeometry
{
	/// <summary>
	/// All bolts of the grid share this name and every size below; only Positions varies per bolt.
	/// Unlike the anchor grid, every member here is required. The head and the nut each have their
	/// own washer flag and diameter, but they share one WasherThickness.
	/// </summary>
	public required string Name { get; init; }

	/// <summary>Local coordinate system of the bolt grid.</summary>
	public required CoordinateSystem Lcs { get; init; }

	/// <summary>Shank length.</summary>
	public required double Length { get; init; }

	/// <summary>Shank diameter.</summary>
	public required double Diameter { get; init; }

	/// <summary>True for a through bolt.</summary>
	public required bool IsThroughBolt { get; init; }

	/// <summary>Head diameter.</summary>
	public required double HeadDiameter { get; init; }

	/// <summary>Head height.</summary>
	public required double HeadHeight { get; init; }

	/// <summary>Nut thickness.</summary>
	public required double NutThickness { get; init; }

	/// <summary>Washer thickness.</summary>
	public required double WasherThickness { get; init; }

	/// <summary>Head washer diameter.</summary>
	public required double HeadWasherDiameter { get; init; }

	/// <summary>Nut washer diameter.</summary>
	public required double NutWasherDiameter { get; init; }

	/// <summary>True to draw a head washer.</summary>
	public required bool WasherAtHead { get; init; }

	/// <summary>True to draw a nut washer.</summary>
	public required bool WasherAtNut { get; init; }

	/// <summary>Position of each bolt in the local coordinate system.</summary>
	public required IReadOnlyList<Point3D> Positions { get; init; }
}
