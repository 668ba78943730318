namespace PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;

/// <summary>
/// Line styles: solid, alternating dot and dash, or dashes only.
/// </summary>
public enum IdeaLineType
{
	continuous,
	dotDash,
	dashed
}
