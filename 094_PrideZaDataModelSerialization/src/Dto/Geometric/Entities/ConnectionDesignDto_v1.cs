namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class ConnectionDesignDto_v1 : EntityDto
{
    public override string TypeId => "connection-design";

    public override int Version => 1;

    /// <summary>The ids of the design's operation wrappers, in the order they are applied.</summary>
    public List<Guid>? Operations { get; set; }
}
