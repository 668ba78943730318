using PrideZa.DataModel.Attributes;

namespace PrideZa.DataModel.Connection.Geometry;

/// <summary>
/// A member of a connection, as the checks see it: its role in the connection and where its forces act.
/// </summary>
public abstract record MemberBase : Entity
{
    public bool IsBearing { get; init; }

    public MemberModelType ModelType { get; init; }

    public MemberForcesIn ForcesIn { get; init; }

    /// <summary>
    /// Position of the internal forces along the member [m].
    /// </summary>
    public double ForcesPosition { get; init; }

    /// <summary>
    /// Position of the internal forces at the begin side when they are given per side [m].
    /// </summary>
    public double ForcesPositionBegin { get; init; }

    public bool ForcesPositionPerSide { get; init; }

    [Reference]
    public MemberBase? ForcesFaceMember
    {
        get => GetRefNullable<MemberBase>();
        init => SetRef(value);
    }

    public double? TheoreticalLengthY { get; init; }

    public double? TheoreticalLengthZ { get; init; }
}
