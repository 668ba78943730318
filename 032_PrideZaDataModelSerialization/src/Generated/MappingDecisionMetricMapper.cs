/*
 * Copies a mapping decision metric's Kind, Value and SubjectKey field by field into a version-one
 * DTO and back. As a value mapper it carries no Id and has no WireReferences step, so a metric is
 * restored whole in one call.
 */
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class MappingDecisionMetricMapper : IValueDtoMapper<MappingDecisionMetric, MappingDecisionMetricDto_v1>
{
    public string TypeId => "mapping-decision-metric";
    public int Version => 1;
    public Type ValueType => typeof(MappingDecisionMetric);
    public Type DtoType => typeof(MappingDecisionMetricDto_v1);

    public MappingDecisionMetricDto_v1 ToDto(MappingDecisionMetric source, IDtoCaptureContext context)
    {
        return new MappingDecisionMetricDto_v1
        {
            Kind = source.Kind,
            Value = source.Value,
            SubjectKey = source.SubjectKey,
        };
    }

    /// <summary>
    /// Whatever the DTO holds is taken as it is, with no default applied for a missing SubjectKey.
    /// </summary>
    public MappingDecisionMetric ToDomain(MappingDecisionMetricDto_v1 source, IDtoRestoreContext context)
    {
        return new MappingDecisionMetric
        {
            Kind = source.Kind,
            Value = source.Value,
            SubjectKey = source.SubjectKey,
        };
    }
}
