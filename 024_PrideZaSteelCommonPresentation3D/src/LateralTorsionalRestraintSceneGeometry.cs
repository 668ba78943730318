using System.Collections.Generic;
using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Data of one lateral torsional restraint, in global coordinates.
/// </summary>
public sealed class LateralTorsionalRestraintSceneGeometry
{
	/// <summary>
	/// The lines, marks and fill corners are used as given. No transform applies to them.
	/// </summary>
	public required string Name { get; init; }
	public required IReadOnlyList<PolyLine3D> RestraintLines { get; init; }
	public required IReadOnlyList<PolyLine3D> RestraintMarks { get; init; }
	/// <summary>
	/// These are the corners of the translucent fill drawn with FillAlpha.
	/// </summary>
	public required IReadOnlyList<Point3D> FillCorners { get; init; }
}
