namespace PrideZa.DataModel.Connection.Grids;

/// <summary>
/// How shear passes through the plates a bolt grid joins.
/// </summary>
public enum BoltShearTransfer
{
    Standard,
    Bearing,
    Friction,
    Knife,
    BasicMaterial,
    DetailedMaterial,
    Continuous,
    Discontinuity,
    Blocking,
    Outsourcing,
    ThroughFlange,
    ThroughPlate,
}
