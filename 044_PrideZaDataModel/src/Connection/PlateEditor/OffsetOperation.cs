namespace PrideZa.DataModel.Connection.PlateEditor;

/// <summary>
/// Moves edges of the outline outwards by a value [m].
/// </summary>
public sealed record OffsetOperation : PlateShapeOperation
{
    public double Value { get; init; }

    public IReadOnlyList<int>? Edges { get; init; }
}
