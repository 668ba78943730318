namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The outline of a plate made by an operation.
/// </summary>
public enum PlateShape
{
    Circular,
    GenericCircle,
    GenericPolygon,
    GenericRectangle,
    Polygon,
    Rectangle,
    Rectangular,
    RoundedRectangle,
    Trapezoid,
    Round,
}
