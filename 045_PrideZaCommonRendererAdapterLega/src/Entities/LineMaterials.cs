using System;
using System.Collections.Concurrent;
using CI.GraphicModel;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities;

/// <summary>
/// Caches one line material per width and dash style; widths below one pixel are drawn at one pixel.
/// </summary>
internal static class LineMaterials
{
	/// <summary>
	/// The key holds the width after clamping, so weights 0.3 and 0.8 share the one 1-pixel entry.
	/// </summary>
	private static readonly ConcurrentDictionary<(float Width, LinePattern Style), Material> ByWidthAndStyle = new();

	/// <summary>
	/// GetOrAdd may run the factory more than once under contention, but only one material is kept
	/// per key.
	/// </summary>
	public static Material Of(float lineWeight, LinePattern style) =>
		ByWidthAndStyle.GetOrAdd((Math.Max(1f, lineWeight), style),
			key =>
				DashOf(key.Style) is { } dash
					? Material.Line(key.Width, LineDashes.Of(dash))
					: Material.Line(key.Width));

	/// <summary>
	/// Patterns other than dash, centre and phantom are drawn solid.
	/// </summary>
	private static LineDash? DashOf(LinePattern style) => style switch
	{
		LinePattern.Dash => LineDash.Dash,
		LinePattern.Center => LineDash.Centre,
		LinePattern.Phantom => LineDash.Phantom,
		_ => null,
	};
}
