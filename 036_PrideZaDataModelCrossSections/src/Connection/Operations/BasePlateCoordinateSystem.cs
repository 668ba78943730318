namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The coordinate system a base plate is positioned in.
/// </summary>
public enum BasePlateCoordinateSystem
{
    Global,
    Local,
    Work,
}
