namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// A 3D curve made of consecutive segments.
/// </summary>
public sealed record PolyLine3D
{
    public IReadOnlyList<Segment3D> Segments { get; init; } = [];
}
