namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// What the dimensions of the beam plate of a shifted end plate are measured from.
/// </summary>
public enum BeamPlateOriginDimensions
{
    BeamCentreLien,
    BeamEdge,
    Clearance,
    EndPlateEdge,
    OriginBeamSide,
    OriginBottomOfSteel,
    OriginCenter,
    OriginFirstPoint,
    OriginHeightCenter,
    WebPlateEdge,
}
