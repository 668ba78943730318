using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// Upgrades a version 1 <see cref="ConnectedMemberDto_v1" /> to version 2.
/// </summary>
/// <remarks>
/// Only the members version 1 already had are carried over; the members version 2
/// added are left at their defaults.
/// </remarks>
internal sealed class ConnectedMemberDtoV1ToV2Migration : IDtoMigration
{
    /// <inheritdoc />
    /// <inheritdoc />
    public string TypeId => "connected-member";

    /// <inheritdoc />
    /// <inheritdoc />
    public int FromVersion => 1;

    /// <inheritdoc />
    /// <inheritdoc />
    public IVersionedDto Apply(IVersionedDto source, IDtoMigrationSet set)
    {
        // Only version 1 connected-member documents reach this method, as TypeId and FromVersion
        // declare; any other DTO type here throws InvalidCastException.
        ConnectedMemberDto_v1 connectedMember = (ConnectedMemberDto_v1)source;
        // The force and theoretical-length members are left unset, so a document upgraded from
        // version 1 restores them at their defaults. Member keeps the same id.
        return new ConnectedMemberDto_v2
        {
            Id = connectedMember.Id, IsContinuous = connectedMember.IsContinuous, IsBearing = connectedMember.IsBearing, OrderInTopology = connectedMember.OrderInTopology, ModelType = connectedMember.ModelType, Member = connectedMember.Member,
        };
    }
}
