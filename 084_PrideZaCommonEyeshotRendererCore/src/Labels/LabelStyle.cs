/*
 * Immutable value describing label colors, font family, size and style, with Regular as the
 * default style.
 */
using System.Drawing;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels
{
    public readonly record struct LabelStyle(Color Foreground, Color Background, string FontFamily, double FontSize, FontStyle FontStyle = FontStyle.Regular)
    {
    }
}
