namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Which side of the member a work plane relates to.
/// </summary>
public enum WorkPlaneRelatedTo
{
    Center,
    Left,
    Right,
}
