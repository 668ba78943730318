using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// A member as it takes part in one connection.
/// </summary>
public record ConnectedMember : MemberBase
{
    public bool IsContinuous { get; init; }

    /// <summary>
    /// Position of the member in the connection's topology; -1 when not yet ordered.
    /// </summary>
    public int OrderInTopology { get; init; }

    public double? AnalysisForcesPosition { get; init; }

    public double? AnalysisForcesPositionBegin { get; init; }

    [Reference]
    public Member? Member
    {
        get => GetRefNullable<Member>();
        init => SetRef(value);
    }
}
