namespace PrideZa.DataModel.Connection.PlateEditor;

/// <summary>
/// Cuts a rectangular notch of A by B into a corner [m].
/// </summary>
public sealed record NotchOperation : PlateShapeOperation
{
    public double A { get; init; }

    public double B { get; init; }

    public bool Rounding { get; init; }

    public IReadOnlyList<int>? Corners { get; init; }
}
