using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

/// <summary>
/// DTO for <c>MappingDecision</c>. Carries the discriminator plus flattened scalar/string fields.
/// Scalar fields with default equality are omitted from the wire data by source generation.
/// </summary>
[VersionedDto("mapping-decision", 1)]
public class MappingDecisionDto_v1
    : IVersionedDto
{
    /// <summary>Variant discriminator. Omitted when <see cref="Generated.MappingDecisionKind.MemberMapping"/> (the default).</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnRead)]
    public Generated.MappingDecisionKind Kind { get; set; } = Generated.MappingDecisionKind.MemberMapping;

    /// <summary>Pipeline stage the decision was made in. Omitted when empty — legacy decisions have no stage.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public string? Stage { get; set; }

    /// <summary>
    /// Endpoint prediction side — set only when <see cref="Kind"/> is <see cref="Generated.MappingDecisionKind.EndpointPrediction"/>.
    /// </summary>
    public MappingDecisionEndpointDto_v1? End { get; set; }

    /// <summary>Decision subject.</summary>
    public MappingDecisionSubjectDto_v1? Subjects { get; set; }

    /// <summary>Decision-time measurements.</summary>
    public MappingDecisionMetricDto_v1? Metrics { get; set; }
}
