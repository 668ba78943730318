namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// A point in 3D space, a value held by entities (not an entity of its own).
/// </summary>
public sealed record Point3D(double X, double Y, double Z)
{
    /// <summary>The origin (0,0,0).</summary>
    public static Point3D Zero { get; } = new(0, 0, 0);
}
