/*
 * Internal set of weld presentation choices.
 */
namespace PrideZa.SteelCommon.Scene3D;

internal enum WeldPresentation
{
	/// <summary>
	/// None is zero, so default-initialized values select it.
	/// </summary>
	None,

	FilletBeads,

	PjpBead,

	FlatFootprint,

	ContactHatch,
}
