namespace PrideZa.DataModel.Connection.Geometry;

/// <summary>
/// Which part of a member an operation keeps or connects to.
/// </summary>
public enum ConnectedBy
{
    Begin,
    End,
    Start,
    Beam,
    Member,
    Plate,
    Flange,
    Web,
    WebFlange,
    Edge,
    Centre,
    Cut,
    Cutting,
    Joined,
    Hole,
    Part1,
    Part2,
    Leg1Fillet,
    Leg2Fillet,
    BoltsRows,
    ShearPlate,
    Splicing,
    Cantilever,
    Weld,
    WorkingLine,
}
