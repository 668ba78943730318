/*
 * Upgrades a "connection-to-connections" DTO from version 1 to version 2, the highest registered
 * version. It carries the id, the geometric connection and the seven id and merge fields across
 * unchanged.
 */
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.Dto.Abstraction;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// v1 to v2 migration for ConnectionToConnections.
/// </summary>
internal sealed class ConnectionToConnectionsDtoV1ToV2Migration : IDtoMigration
{
    /// <summary>
    /// Must match the version 1 entry under this type id in the registration table, which is marked
    /// false there.
    /// </summary>
    public string TypeId => "connection-to-connections";
    public int FromVersion => 1;

    /// <summary>
    /// Copies every v1 member verbatim into a new v2 DTO.
    /// </summary>
    public IVersionedDto Apply(
        IVersionedDto source,
        IDtoMigrationSet set)
    {
        // The direct cast throws an InvalidCastException if the source is not
        // ConnectionToConnectionsDto_v1.
        ConnectionToConnectionsDto_v1 s = (ConnectionToConnectionsDto_v1)source;

        // The Id is carried over as it is, so references to this entity by id stay valid after the
        // upgrade.
        return new ConnectionToConnectionsDto_v2
        {
            Id = s.Id,
            GeometricConnection = s.GeometricConnection,
            MemberIds = s.MemberIds,
            StructuralMemberIds = s.StructuralMemberIds,
            ManufacturingComponentIds = s.ManufacturingComponentIds,
            OriginalConnectionPointId = s.OriginalConnectionPointId,
            OriginalConnectionPointNodeId = s.OriginalConnectionPointNodeId,
            MergedFromNodeIds = s.MergedFromNodeIds,
            MergedFromReferencePoints = s.MergedFromReferencePoints,
        };
    }
}
