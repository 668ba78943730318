namespace PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;

/// <summary>
/// Line styles: solid, alternating dot and dash, or dashes only.
/// </summary>
public enum IdeaLineType
{
	continuous,
	dotDash,
	dashed,

	// The same line types under the names the steel (050) and stability (095) renderers use: solid lines are
	// continuous, point and dot lines take the dotted dash-dot pattern, IFC-based lines the dashed one.
	Continuous = continuous,
	Solid = continuous,
	Point = dotDash,
	Dot = dotDash,
	IfcBased = dashed
}
