using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

/// <summary>DTO for <c>MappingSignals</c>. Flat scalar shape mirroring the domain POCO.</summary>
[VersionedDto("mapping-signals", 2)]
public class MappingSignalsDto_v2
    : ValueDto
{
    public override string TypeId => "mapping-signals";

    public override int Version => 2;

    /// <summary>Start node existed and was valid (non-null and not MemberEnd).</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool StartNodeFound { get; set; }
    /// <summary>End node existed and was valid (non-null and not MemberEnd).</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool EndNodeFound { get; set; }
    /// <summary>Start node's valid-end-node count in the connection graph.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public int StartValidEndNodeCount { get; set; }
    /// <summary>End node's valid-end-node count in the connection graph.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public int EndValidEndNodeCount { get; set; }
    /// <summary>Start external signature matched a node of the assigned member.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool StartSignatureMatch { get; set; }
    /// <summary>End external signature matched a node of the assigned member.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool EndSignatureMatch { get; set; }
    /// <summary>Mapped geometric elements of the member do not form a continuous chain in CAD coordinates.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool HasGap { get; set; }
    /// <summary>Normalized gap position along the member X-axis; 0 = start-side source of the gap.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double GapPosition { get; set; }
    /// <summary>Distance between the leading and next-best candidate on the dominant signal; positive means unique margin.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double UniquenessMargin { get; set; }
    /// <summary>Two member-level maps are mutually best for the same pair — the comparator pipeline's analog of an inline's mutual-membership index.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool MutualMatch { get; set; }
    /// <summary>Fractional, annotation-only mirror of <see cref="StartSignatureMatch"/>.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double StartSignatureScore { get; set; }
    /// <summary>Fractional, annotation-only mirror of <see cref="EndSignatureMatch"/>.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double EndSignatureScore { get; set; }
    /// <summary>Fractional, annotation-only mirror of <see cref="UniquenessMargin"/>.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double UniquenessScore { get; set; }
    /// <summary>Fractional all-endpoint match score for inline-first candidate ranking.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double EndpointMatchScore { get; set; }
    /// <summary>Fractional mirror of the high-confidence PreAssigned + MutualMatch gate.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double HighConfidenceScore { get; set; }
    /// <summary>Fractional mirror of the weak, axis-independent signature-match precondition for non-signature inline wiring.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double PositionalPreconditionScore { get; set; }
    /// <summary>Fractional mirror of eccentricity at non-authoritative ends for post-relaxation repair.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double EndRepairScore { get; set; }
    /// <summary>Fractional image of <see cref="OverhangLength"/>: zero when there is no trimmed overhang and approaches one as overhang length grows.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double OverhangPresenceScore { get; set; }
    /// <summary>Confidence metadata for the emitted PIT station when the signals describe a built valid map.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double ConfidenceScore { get; set; }

    /// <summary>A path was traced between mapped member ends.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool PathFound { get; set; }
    /// <summary>Fraction of mapped elements reachable along the traced path between mapped member ends; 1.0 means path covers everything.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double Coverage { get; set; }
    /// <summary>Classified <c>ConnectivityEndNodeType</c> at the traced start node; informational signal.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public AnalyticalEndpointCandidateConnectivity StartEndType { get; set; }
    /// <summary>Classified <c>ConnectivityEndNodeType</c> at the traced end node; informational signal.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public AnalyticalEndpointCandidateConnectivity EndEndType { get; set; }
    /// <summary>Longest unmapped element extending continuously past the traced start end node; 0 if none.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double OverhangLength { get; set; }
    /// <summary>Start end node has neighbours in ConnectivityGraph that are not covered by the traced path; indicates incomplete graph.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool StartNeighborsUnmapped { get; set; }
    /// <summary>Same as StartNeighborsUnmapped for the end side.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool EndNeighborsUnmapped { get; set; }
    /// <summary>Lateral (local Y) eccentricity at the start end in millimetres.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double StartEccentricityX { get; set; }
    /// <summary>Lateral (local Y) eccentricity at the end end in millimetres.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double EndEccentricityX { get; set; }
    /// <summary>Every scoring signal across all candidates was measured along bare, unsnapped cad-to-cad directions.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public bool AllCollectedOffAxis { get; set; }
    /// <summary>Collinear-opposing axiality at the start end (comparator).</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double StartAxialOpposition { get; set; }
    /// <summary>Collinear-opposing axiality at the end end (comparator).</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public double EndAxialOpposition { get; set; }
}
