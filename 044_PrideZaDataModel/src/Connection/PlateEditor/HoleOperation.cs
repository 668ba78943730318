namespace PrideZa.DataModel.Connection.PlateEditor;

/// <summary>
/// A hole in the plate [m, rad].
/// </summary>
public sealed record HoleOperation : PlateShapeOperation
{
    public HoleShape Shape { get; init; }

    public double CenterX { get; init; }

    public double CenterY { get; init; }

    public double Radius { get; init; }

    public double Width { get; init; }

    public double Height { get; init; }

    public double Rotation { get; init; }

    /// <summary>
    /// Outline of a polyline hole as a region string.
    /// </summary>
    public string? PolygonPath { get; init; }
}
