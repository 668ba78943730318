using System.Drawing;

namespace PrideZa.Common.Presentation3D.Labels;

/// <summary>
/// Colors supplied by the host (theme-driven).
/// </summary>
public sealed record LeaderLabelStyle(
    Color TextColor,
    Color FillColor,
    Color LineColor,
    string FontFamily = "Tahoma",
    float FontSizePoints = 8f,
    float WeldExtension = 10f,
    float PixelScale = 1f)
{
    /// <summary>
    /// Default style with a semi-transparent white fill and black lines.
    /// </summary>
    public static LeaderLabelStyle Legacy(System.Drawing.Color textColor)
        => new(textColor, System.Drawing.Color.FromArgb(160, 255, 255, 255), System.Drawing.Color.Black);
}
