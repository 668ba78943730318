namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The shape of a widener or rib.
/// </summary>
public enum WidenerShape
{
    Dog,
    Elliptical,
    Full,
    Polygonal,
    Radiant,
    Rectangle,
    RectanglePlusTopT,
    Rectangular,
    TOnly,
    Tapered,
    Trapezoid,
    TrapezoidPlusTopT,
}
