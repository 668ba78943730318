namespace PrideZa.DataModel.Connection.Geometry;

/// <summary>
/// Where the internal forces of a member are taken.
/// </summary>
public enum MemberForcesIn
{
    Standard,
    Start,
    End,
    Bolt,
    PositionAlongMember,
    FaceMember,
    Beam3rdFace,
}
