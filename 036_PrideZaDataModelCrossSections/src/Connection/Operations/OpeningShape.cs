namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The shape of an opening.
/// </summary>
public enum OpeningShape
{
    Circle,
    Circular,
    Ellipse,
    Hexagon,
    Polygon,
    PolygonI,
    PolygonL,
    PolygonU,
    Rectangle,
    Rectangular,
    Trapezoid,
    Triangle,
}
