namespace PrideZa.DataModel.Connection.PlateEditor;

/// <summary>
/// Bends an edge into an arc of the given elevation [m].
/// </summary>
public sealed record ArcOperation : PlateShapeOperation
{
    public double Elevation { get; init; }

    public int Edge { get; init; }

    public bool Opposite { get; init; }
}
