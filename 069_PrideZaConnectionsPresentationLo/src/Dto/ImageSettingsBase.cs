using System.Drawing.Imaging;
using System.Globalization;

namespace PrideZa.Connections.PresentationLogic.Dto;

/// <summary>
/// Base record for image settings.
/// </summary>
public abstract record ImageSettingsBase
{
    /// <summary>
    /// Gets the image width Default: 500.
    /// </summary>
    public int Width { get; init; } = 500;

    /// <summary>
    /// Gets the image height Default: 500.
    /// </summary>
    public int Height { get; init; } = 500;

    /// <summary>
    /// Gets the name Default: null.
    /// </summary>
    public string? Name { get; init; } = null;

    /// <summary>
    /// Gets the CultureInfo for model rendering Default: null.
    /// </summary>
    public CultureInfo? CultureInfo { get; init; } = null;

    /// <summary>
    /// Gets the image format Default: PNG.
    /// </summary>
    public ImageFormat Format { get; init; } = ImageFormat.Png;
}
