namespace PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;

/// <summary>
/// One decision the mapping pipeline made for a member: what it decided on and the measurements it decided by.
/// </summary>
public sealed record MappingDecision
{
    public MappingDecisionKind Kind { get; init; } = MappingDecisionKind.MemberMapping;

    /// <summary>
    /// The pipeline stage the decision was made in; null for decisions recorded before stages were.
    /// </summary>
    public string? Stage { get; init; }

    /// <summary>
    /// The member end an endpoint prediction is about; set only when <see cref="Kind"/> is
    /// <see cref="MappingDecisionKind.EndpointPrediction"/>.
    /// </summary>
    public MappingDecisionEnd? End { get; init; }

    public IReadOnlyList<MappingDecisionSubject> Subjects { get; init; } = Array.Empty<MappingDecisionSubject>();

    public IReadOnlyList<MappingDecisionMetric> Metrics { get; init; } = Array.Empty<MappingDecisionMetric>();
}

public enum MappingDecisionKind
{
    MemberMapping,
    EndpointPrediction,
}

public enum MappingDecisionEnd
{
    Start,
    End,
}

/// <summary>
/// An item a decision is about, by its id and a key the metrics name it by.
/// </summary>
public sealed record MappingDecisionSubject
{
    public MappingDecisionSubjectKind Kind { get; init; }

    public Guid Id { get; init; }

    public string Key { get; init; } = string.Empty;

    public MappingDecisionSubjectRole Role { get; init; }
}

public enum MappingDecisionSubjectKind
{
    GeometricMember,
    AnalyticalMember,
    AnalyticalElement,
    AnalyticalNode,
}

public enum MappingDecisionSubjectRole
{
    Candidate,
    Chosen,
    Rejected,
}

/// <summary>
/// A measurement a decision was made by, for the subject <see cref="SubjectKey"/> names, or for the decision as a
/// whole when it is null.
/// </summary>
public sealed record MappingDecisionMetric
{
    public MappingDecisionMetricKind Kind { get; init; }

    public double Value { get; init; }

    public string? SubjectKey { get; init; }
}

public enum MappingDecisionMetricKind
{
    Distance,
    Angle,
    Coverage,
    Score,
}

/// <summary>
/// The measurements a member mapping was scored by.
/// </summary>
public sealed record MappingSignals
{
    public bool StartNodeFound { get; init; }

    public bool EndNodeFound { get; init; }

    public int StartValidEndNodeCount { get; init; }

    public int EndValidEndNodeCount { get; init; }

    public bool StartSignatureMatch { get; init; }

    public bool EndSignatureMatch { get; init; }

    public bool HasGap { get; init; }

    public double GapPosition { get; init; }

    public double UniquenessMargin { get; init; }

    public bool MutualMatch { get; init; }

    public bool PathFound { get; init; }

    public double Coverage { get; init; }

    public AnalyticalEndpointCandidateConnectivity StartEndType { get; init; }

    public AnalyticalEndpointCandidateConnectivity EndEndType { get; init; }

    public double OverhangLength { get; init; }

    public bool StartNeighborsUnmapped { get; init; }

    public bool EndNeighborsUnmapped { get; init; }

    public double StartEccentricityX { get; init; }

    public double EndEccentricityX { get; init; }

    public bool AllCollectedOffAxis { get; init; }
}

/// <summary>
/// How the analytical node at a traced member end is connected.
/// </summary>
public enum AnalyticalEndpointCandidateConnectivity
{
    Unknown,
    MemberEnd,
    Continuous,
    Branching,
    Free,
}

/// <summary>
/// Where a connection reads the analytical forces of a member: its position along the geometric member and along
/// the analytical one, at which node.
/// </summary>
public sealed record ConnectionReadPoint
{
    public Guid Connection { get; init; }

    public string ConnectionName { get; init; } = string.Empty;

    public double TCad { get; init; }

    public double TFea { get; init; }

    public string Node { get; init; } = string.Empty;

    /// <summary>
    /// The distance between the point on the geometric member and the one on the analytical member.
    /// </summary>
    public double Delta { get; init; }

    public ConnectionReadPointSource Source { get; init; }
}

public enum ConnectionReadPointSource
{
    Node,
    Projection,
    Operator,
}
