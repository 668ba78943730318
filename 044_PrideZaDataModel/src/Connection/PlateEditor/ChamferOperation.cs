namespace PrideZa.DataModel.Connection.PlateEditor;

/// <summary>
/// Cuts corners off with equal legs [m].
/// </summary>
public sealed record ChamferOperation : PlateShapeOperation
{
    public double Value { get; init; }

    public IReadOnlyList<int>? Corners { get; init; }
}
