namespace PrideZa.DataModel.Common.Geometry2D;

/// <summary>
/// An ordered list of points, such as a user-defined stress-strain diagram.
/// </summary>
public sealed record Polygon2D
{
    public IReadOnlyList<Point2D> Points { get; init; } = [];
}
