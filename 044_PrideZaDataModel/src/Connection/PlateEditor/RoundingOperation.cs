namespace PrideZa.DataModel.Connection.PlateEditor;

/// <summary>
/// Rounds corners with a radius [m]; Opposite rounds them inwards.
/// </summary>
public sealed record RoundingOperation : PlateShapeOperation
{
    public bool Opposite { get; init; }

    public double Value { get; init; }

    public IReadOnlyList<int>? Corners { get; init; }
}
