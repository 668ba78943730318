namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How a base plate is oriented to its member.
/// </summary>
public enum BasePlateOrientation
{
    Bottom,
    CenterWeb,
    CenterWebFlange,
    Left,
    Right,
    Top,
}
