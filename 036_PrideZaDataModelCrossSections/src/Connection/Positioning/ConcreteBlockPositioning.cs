namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// A plate placed on a surface of a concrete block.
/// </summary>
public record ConcreteBlockPositioning : PlatePositioning
{
    public int ConcreteBlockIndex { get; init; }

    public int ConcreteSurface { get; init; }

    public double PositionX { get; init; }

    public double PositionY { get; init; }

    public double RotationAngle { get; init; }
}
