namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// A planar region in 3D space: a closed outline less the closed openings inside it.
/// </summary>
public sealed record Region3D
{
    public PolyLine3D Outline { get; init; }

    public IReadOnlyList<PolyLine3D> Openings { get; init; } = [];
}
