namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;

/// <summary>
/// Stored threaded rod anchor chosen by name, with its embedment depth.
/// </summary>
internal sealed class ThreadedRodCANByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-threaded-rod-can-by-name";
    public override int Version => 1;

    public double EmbedmentDepth { get; set; }

    public string SourceIdToken { get; set; }

    public string Name { get; set; }
}
