namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;

/// <summary>
/// Stored bolt assembly chosen by name from the fastener library.
/// </summary>
internal sealed class BoltAssemblyHKGByNameDto_v1 : EntityDto
{
    public override string TypeId => "source-bolt-assembly-hkg-by-name";
    public override int Version => 1;

    public string SourceIdToken { get; set; }

    public string Name { get; set; }
}
