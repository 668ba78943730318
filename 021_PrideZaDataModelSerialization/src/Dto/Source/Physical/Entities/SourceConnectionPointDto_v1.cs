namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

/// <summary>
/// Stored connection point of the source model: its position and the ids of the members and manufacturing
/// components that meet there.
/// </summary>
internal sealed class SourceConnectionPointDto_v1 : EntityDto
{
    public override string TypeId => "source-connection-point";
    public override int Version => 1;

    public string SourceIdToken { get; set; }

    public ValueDto Position { get; set; }

    public List<int> MemberIomIds { get; set; }

    public List<Guid> ManufacturingComponentIds { get; set; }

    public int NodeId { get; set; }
}
