namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How a clip angle is fastened.
/// </summary>
public enum ClipAngleConnectionType
{
    Double,
    DoubleStaggered,
    Screw,
    ScrewAndWeldSSA,
    ScrewAndWeldUSA,
    Single,
    Symetric,
    Weld,
}
