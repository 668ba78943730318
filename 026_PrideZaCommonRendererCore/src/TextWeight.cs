namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Stroke weight of a <see cref="TextRun"/>.
/// </summary>
public enum TextWeight
{
    /// <summary>
    /// These numbers match the CSS font-weight scale: 400 normal, 600 semibold, 700 bold.
    /// </summary>
    Normal = 400,
    SemiBold = 600,
    Bold = 700,
}
