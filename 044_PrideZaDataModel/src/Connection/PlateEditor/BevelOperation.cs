namespace PrideZa.DataModel.Connection.PlateEditor;

/// <summary>
/// Cuts corners off with legs A and B [m].
/// </summary>
public sealed record BevelOperation : PlateShapeOperation
{
    public double A { get; init; }

    public double B { get; init; }

    public IReadOnlyList<int>? Corners { get; init; }
}
