namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A face of a concrete block, by the plane it lies in and the side of it.
/// </summary>
public enum ConcreteBlockSurface
{
    XYMinus,
    XYPlus,
    XZMinus,
    XZPlus,
    YZMinus,
    YZPlus,
}
