namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// What a placed plate or added member does where it is mounted.
/// </summary>
public enum PlateFunction
{
    Unspecified,
    Connection,
    Stiffener,
    WebStiffener,
    Flange,
    Web,
    Column,
    Backing,
    Shim,
    CutOfHoles,
    Free,
    NonWorking,
    StiffenerCrossingBeam,
}
