/*
 * Holds a screen rectangle with its fill, border and dash pattern, with the corners ordered so Min
 * and Max are correct whichever corner the drag started from.
 */
using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

public sealed class ViewRectangle
{
	public Vector2 Min { get; }
	public Vector2 Max { get; }
	public Vector4 Fill { get; }
	public Vector4 Border { get; }
	public float DashPixels { get; }
	public float GapPixels { get; }

	public ViewRectangle(Vector2 corner, Vector2 oppositeCorner, Vector4 fill, Vector4 border, float dashPixels, float gapPixels)
	{
		if (!float.IsFinite(corner.X) || !float.IsFinite(corner.Y) || !float.IsFinite(oppositeCorner.X) || !float.IsFinite(oppositeCorner.Y))
			throw new ArgumentException("The corners must be finite.", nameof(corner));
		// The dash length must be above zero, while a gap of zero is allowed.
		if (!float.IsFinite(dashPixels) || dashPixels <= 0f || !float.IsFinite(gapPixels) || gapPixels < 0f)
			throw new ArgumentOutOfRangeException(nameof(dashPixels), "A dash is a finite length above zero, and a gap a finite length of zero or more.");
		// Example: corners (40, 10) and (10, 30) give Min (10, 10) and Max (40, 30).
		Min = Vector2.Min(corner, oppositeCorner);
		Max = Vector2.Max(corner, oppositeCorner);
		Fill = fill;
		Border = border;
		DashPixels = dashPixels;
		GapPixels = gapPixels;
	}
}
