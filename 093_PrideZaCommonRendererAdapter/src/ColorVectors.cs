/*
 * Converts a System.Drawing color into a normalized RGBA vector.
 */
namespace PrideZa.Common.Renderer.Adapter;

using System.Drawing;
using System.Numerics;

public static class ColorVectors
{
	/// <summary>
	/// Each 0–255 channel is divided by 255, so 255 becomes 1.
	/// </summary>
	public static Vector4 Of(Color color) => new(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f);
}
