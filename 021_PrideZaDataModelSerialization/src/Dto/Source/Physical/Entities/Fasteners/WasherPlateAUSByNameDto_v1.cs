using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;

/// <summary>
/// Stored washer plate anchor chosen by name, with its plate shape and size and its embedment depth.
/// </summary>
internal sealed class WasherPlateAUSByNameDto_v1 : EntityDto
{
    public override string TypeId => "washer-plate-aus-by-name";
    public override int Version => 1;

    public WasherPlateShape WasherPlateShape { get; set; }

    public double WasherSize { get; set; }

    public double EmbedmentDepth { get; set; }

    public string SourceIdToken { get; set; }

    public string Name { get; set; }
}
