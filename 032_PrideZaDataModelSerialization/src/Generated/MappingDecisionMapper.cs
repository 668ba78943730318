/*
 * Saves a mapping decision, with its Kind, Stage, End and its lists of subjects and metrics, as a
 * version-three DTO, and restores it. The context converts each list element through that
 * element's own value mapper, which ties this mapper to the subject and metric mappers. Restoring
 * takes a single call, since there are no references to wire.
 */
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class MappingDecisionMapper : IValueDtoMapper<MappingDecision, MappingDecisionDto_v3>
{
    public string TypeId => "mapping-decision";
    public int Version => 3;
    public Type ValueType => typeof(MappingDecision);
    public Type DtoType => typeof(MappingDecisionDto_v3);

    public MappingDecisionDto_v3 ToDto(MappingDecision source, IDtoCaptureContext context)
    {
        // context.ToValueDto produces the DTO form of each element, and subjects and metrics are
        // saved in list order.
        return new MappingDecisionDto_v3
        {
            Kind = source.Kind,
            Stage = source.Stage,
            End = source.End,
            Subjects = source.Subjects.Select(x => context.ToValueDto(x)).ToList(),
            Metrics = source.Metrics.Select(x => context.ToValueDto(x)).ToList(),
        };
    }

    public MappingDecision ToDomain(MappingDecisionDto_v3 source, IDtoRestoreContext context)
    {
        var subjects = new List<MappingDecisionSubject>();
        if (source.Subjects is not null)
        {
            for (int i = 0; i < source.Subjects.Count; i++)
            {
                // Each element is read by its index, with the owner type id and field name passed
                // alongside to identify it; a null list restores as an empty one.
                subjects.Add(DtoRead.Element<MappingDecisionSubject>(context, source.Subjects[i], "mapping-decision", "Subjects", i));
            }
        }

        var metrics = new List<MappingDecisionMetric>();
        if (source.Metrics is not null)
        {
            for (int i = 0; i < source.Metrics.Count; i++)
            {
                // Metrics are restored the same way as subjects, in their saved order.
                metrics.Add(DtoRead.Element<MappingDecisionMetric>(context, source.Metrics[i], "mapping-decision", "Metrics", i));
            }
        }

        return new MappingDecision
        {
            Kind = source.Kind,
            Stage = source.Stage,
            End = source.End,
            Subjects = subjects,
            Metrics = metrics,
        };
    }
}
