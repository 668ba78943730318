/*
 * Copies a mapping decision subject's Kind, Id, Key and Role into a version-one DTO and back.
 * Because this is a value mapper, Id is copied as plain data and no reference is resolved from it.
 */
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class MappingDecisionSubjectMapper : IValueDtoMapper<MappingDecisionSubject, MappingDecisionSubjectDto_v1>
{
    public string TypeId => "mapping-decision-subject";
    public int Version => 1;
    public Type ValueType => typeof(MappingDecisionSubject);
    public Type DtoType => typeof(MappingDecisionSubjectDto_v1);

    public MappingDecisionSubjectDto_v1 ToDto(MappingDecisionSubject source, IDtoCaptureContext context)
    {
        return new MappingDecisionSubjectDto_v1
        {
            Kind = source.Kind,
            Id = source.Id,
            Key = source.Key,
            Role = source.Role,
        };
    }

    public MappingDecisionSubject ToDomain(MappingDecisionSubjectDto_v1 source, IDtoRestoreContext context)
    {
        // Key is the only field given a default: a null Key restores as an empty string, so a
        // restored subject never holds a null Key.
        return new MappingDecisionSubject
        {
            Kind = source.Kind,
            Id = source.Id,
            Key = source.Key ?? string.Empty,
            Role = source.Role,
        };
    }
}
