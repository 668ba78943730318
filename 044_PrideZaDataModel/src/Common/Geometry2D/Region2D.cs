namespace PrideZa.DataModel.Common.Geometry2D;

/// <summary>
/// A planar region: a closed outline less the closed openings inside it.
/// </summary>
public sealed record Region2D
{
    public PolyLine2D Outline { get; init; }

    public IReadOnlyList<PolyLine2D> Openings { get; init; } = [];
}
