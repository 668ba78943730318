using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// v1 to v2 migration for MappingDecision.
/// </summary>
internal sealed class MappingDecisionDtoV1ToV2Migration : IDtoMigration
{
    /// <summary>
    /// Runs on version 1 "mapping-decision" records. Version 2 is registered as non-current, so the
    /// v2-to-v3 migration still has to run after this one.
    /// </summary>
    public string TypeId => "mapping-decision";
    public int FromVersion => 1;

    /// <summary>
    /// Copies every v1 member verbatim into a new v2 DTO.
    /// </summary>
    public IVersionedDto Apply(
        IVersionedDto source,
        IDtoMigrationSet set)
    {
        MappingDecisionDto_v1 s = (MappingDecisionDto_v1)source;

        // Kind keeps its stored value, including the MemberMapping default that is not written to
        // the wire.
        return new MappingDecisionDto_v2
        {
            Kind = s.Kind,
            Stage = s.Stage,
            End = s.End,
            Subjects = s.Subjects,
            Metrics = s.Metrics,
        };
    }
}
