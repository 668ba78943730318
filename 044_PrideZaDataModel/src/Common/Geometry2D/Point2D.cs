namespace PrideZa.DataModel.Common.Geometry2D;

/// <summary>
/// A point in a plane, a value held by entities.
/// </summary>
public sealed record Point2D(double X, double Y);
