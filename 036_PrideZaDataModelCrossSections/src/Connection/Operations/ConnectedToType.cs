namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// What a connecting plate, gusset or splice is connected to.
/// </summary>
public enum ConnectedToType
{
    BasePlate,
    BottomOrTop,
    BottomPlate,
    ConnectingFlange,
    ConnectingPlate,
    ExistBaseMetal,
    ExistSplicePlate,
    Flange,
    FlangeWeb,
    Flanges,
    Member,
    Plate,
    Substructure,
}
