namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// What a timber connecting plate is connected to.
/// </summary>
public enum TimberConnectedToType
{
    None,
    AddedMember,
    Flange,
    Plate,
    Web,
    Side,
    TopAndBottom,
    Unspecified,
}
