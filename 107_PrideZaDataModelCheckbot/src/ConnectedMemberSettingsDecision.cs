using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// Read-only structure identifying a <see cref="OriginalCalculationMemberSettings"/> decision
/// for a checked entity (combines reference point and <see cref="ConnectionMember.MemberSourceId"/>).
/// </summary>
public readonly record struct ConnectedMemberSettingsDecision : IConnectedMemberDecision
{
    /// <summary>
    /// Gets or initializes <see cref="ConnectionPointNodeId"/>.
    /// </summary>
    public int ConnectionPointNodeId { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="ReferencePoint"/>.
    /// </summary>
    public Point3D ReferencePoint { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="MemberSourceId"/>.
    /// </summary>
    public int MemberSourceId { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="ForcesIn"/>.
    /// </summary>
    public MemberForcesIn ForcesIn { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="ForcesPosition"/>.
    /// </summary>
    public double ForcesPosition { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="ForcesPositionBegin"/>.
    /// </summary>
    public double ForcesPositionBegin { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="ForcesPositionPerSide"/>.
    /// </summary>
    public bool ForcesPositionPerSide { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="AnalysisForcesPosition"/>.
    /// </summary>
    public double? AnalysisForcesPosition { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="AnalysisForcesPositionBegin"/>.
    /// </summary>
    public double? AnalysisForcesPositionBegin { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="ForcesFaceMemberSourceId"/>.
    /// </summary>
    public int ForcesFaceMemberSourceId { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="TheoreticalLengthY"/>.
    /// </summary>
    public double? TheoreticalLengthY { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="TheoreticalLengthZ"/>.
    /// </summary>
    public double? TheoreticalLengthZ { get; init; }
}
