/*
 * Carries the data that plate and concrete block view models copy: name, local coordinate system,
 * outline region, thickness and a timber flag.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Parameters of a plate.
/// </summary>
public sealed class PlateSceneGeometry
{
	public required string Name { get; init; }

	public required CoordinateSystem Lcs { get; init; }

	public required Region2D Region { get; init; }

	public required double Thickness { get; init; }

	public bool IsTimber { get; init; }
}
