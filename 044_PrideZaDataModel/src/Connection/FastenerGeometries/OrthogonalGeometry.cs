namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// Fasteners in rows and columns, given as layers from each edge.
/// </summary>
public sealed record OrthogonalGeometry : FastenerGeometry
{
    public GridLayout RowsGridLayout { get; init; }

    public GridPositions TopLayers { get; init; }

    public GridPositions LeftLayers { get; init; }

    public GridPositions BottomLayers { get; init; }

    public GridPositions RightLayers { get; init; }

    public double HorizontalEdgeDistance { get; init; }

    public double VerticalEdgeDistance { get; init; }
}
