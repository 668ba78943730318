using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>v2 to v3 migration for MappingDecision. Pure topology — no primitive transform.</summary>
internal sealed class MappingDecisionDtoV2ToV3Migration : IDtoMigration
{
    /// <summary>
    /// Second step of the mapping-decision chain. It takes stored v2 records and the output of the
    /// v1 migration, and yields v3, the current version.
    /// </summary>
    public string TypeId => "mapping-decision";
    public int FromVersion => 2;

    /// <summary>
    /// Copies every v2 member verbatim into a new v3 DTO.
    /// </summary>
    public IVersionedDto Apply(
        IVersionedDto source,
        IDtoMigrationSet set)
    {
        MappingDecisionDto_v2 s = (MappingDecisionDto_v2)source;

        // v2 and v3 declare the same five members with the same types, so nothing changes. End,
        // Subjects and Metrics keep their types.
        return new MappingDecisionDto_v3
        {
            Kind = s.Kind,
            Stage = s.Stage,
            End = s.End,
            Subjects = s.Subjects,
            Metrics = s.Metrics,
        };
    }
}
