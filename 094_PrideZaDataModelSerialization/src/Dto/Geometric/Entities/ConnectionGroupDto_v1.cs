/*
 * Serialized connection group: the master and the child connections are kept only as ids, the
 * children as a list that may be null.
 */
namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class ConnectionGroupDto_v1 : EntityDto
{
    public override string TypeId => "connection-group";

    public override int Version => 1;

    public string? Name { get; set; }
    /// <summary>Recorded <c>MasterConnection</c> reference.</summary>
    public Guid? MasterConnection { get; set; }
    public List<Guid>? ChildConnections { get; set; }
}
