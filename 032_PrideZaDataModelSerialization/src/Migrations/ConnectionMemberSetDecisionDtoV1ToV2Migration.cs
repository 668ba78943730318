/*
 * Upgrades a "connection-member-set-decision" DTO from version 1 to version 2, the highest
 * registered version, by carrying its four members across unchanged.
 */
using PrideZa.DataModel.Serialization.Dto.Checkbot;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// v1 to v2 migration for ConnectionMemberSetDecision.
/// </summary>
internal sealed class ConnectionMemberSetDecisionDtoV1ToV2Migration : IDtoMigration
{
    /// <summary>
    /// Together, TypeId and FromVersion identify the single registration entry this migration
    /// upgrades: version 1, which is marked false in the table.
    /// </summary>
    public string TypeId => "connection-member-set-decision";
    public int FromVersion => 1;

    /// <summary>
    /// Copies every v1 member verbatim into a new v2 DTO.
    /// </summary>
    public IVersionedDto Apply(
        IVersionedDto source,
        IDtoMigrationSet set)
    {
        // The direct cast throws an InvalidCastException if the source is not a version 1 DTO, so
        // callers must pass one.
        ConnectionMemberSetDecisionDto_v1 s =
            (ConnectionMemberSetDecisionDto_v1)source;

        // Unlike the entity DTOs, this value DTO has no Id to carry over.
        return new ConnectionMemberSetDecisionDto_v2
        {
            ConnectionPointNodeId = s.ConnectionPointNodeId,
            ReferencePoint = s.ReferencePoint,
            AddedMemberSourceIds = s.AddedMemberSourceIds,
            RemovedMemberSourceIds = s.RemovedMemberSourceIds,
        };
    }
}
