namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Distances on the four sides of a plate [m].
/// </summary>
public sealed record SideOffsets
{
    public double Left { get; init; }

    public double Right { get; init; }

    public double Top { get; init; }

    public double Bottom { get; init; }

    /// <summary>
    /// The same offset above and below, and the same offset left and right.
    /// </summary>
    public static SideOffsets Symmetric(double topAndBottom, double leftAndRight) =>
        new() { Top = topAndBottom, Bottom = topAndBottom, Left = leftAndRight, Right = leftAndRight };
}
