namespace PrideZa.Stability.Renderer3D.Renderers;

using System.Drawing;

/// <summary>
/// Shared visual style for Stability text labels.
/// </summary>
internal static class StabilityLabelStyle
{
    /// <summary>Label font family.</summary>
    public const string NameLabelFontFamily = "Tahoma";

    /// <summary>Font size of name labels.</summary>
    public const double NameLabelFontSize = 10;

    /// <summary>Font size used for plate labels (smaller than the other name labels).</summary>
    public const double PlateLabelFontSize = 8.25;

    /// <summary>Background behind a name label.</summary>
    public static readonly Color NameLabelBackground = Color.White;
}
