namespace PrideZa.Connections.PresentationLogic.Scene.Dimensions;

/// <summary>
/// How the dimensions of an open operation are drawn: the size of the letters of their values
/// and the weight of their lines.
/// </summary>
/// <param name="FontSize">Size of the letters the values of the dimensions are written in</param>
/// <param name="LineWeight">Weight of the lines and the extension lines</param>
public sealed record ConnectionDimensionStyle(double FontSize, float LineWeight)
{
    /// <summary>
    /// The style the dimensions are shown with in the reports.
    /// </summary>
    public static ConnectionDimensionStyle Report { get; } = new(5.5, 0.5F);
}
