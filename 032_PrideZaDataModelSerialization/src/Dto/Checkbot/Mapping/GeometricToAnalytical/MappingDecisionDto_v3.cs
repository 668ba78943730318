using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

/// <summary>
/// DTO for <c>MappingDecision</c>. Carries the discriminator plus flattened scalar/string fields.
/// Scalar fields with default equality are omitted from the wire data by source generation.
/// </summary>
[VersionedDto("mapping-decision", 3)]
public class MappingDecisionDto_v3
    : ValueDto
{
    public override string TypeId => "mapping-decision";

    public override int Version => 3;

    /// <summary>Variant discriminator. Omitted when <see cref="MappingDecisionKind.MemberMapping"/> (the default).</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnRead)]
    public MappingDecisionKind Kind { get; set; } = MappingDecisionKind.MemberMapping;

    /// <summary>Pipeline stage the decision was made in. Omitted when empty — legacy decisions have no stage.</summary>
    [DtoOptionalProperty(DefaultValueMode.IgnoreOnWrite)]
    public string? Stage { get; set; }

    /// <summary>
    /// Endpoint prediction side — set only when <see cref="Kind"/> is <see cref="MappingDecisionKind.EndpointPrediction"/>.
    /// </summary>
    public MappingDecisionEnd? End { get; set; }

    /// <summary>Decision subjects, in order.</summary>
    public List<ValueDto>? Subjects { get; set; }

    /// <summary>Decision-time measurements.</summary>
    public List<ValueDto>? Metrics { get; set; }
}
