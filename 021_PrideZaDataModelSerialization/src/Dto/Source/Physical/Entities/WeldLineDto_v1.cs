namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

/// <summary>
/// Stored weld line, a value record nested in its weld. SideNormal is null when the line has none.
/// </summary>
internal sealed class WeldLineDto_v1 : ValueDto
{
    public override string TypeId => "source-weld-line";
    public override int Version => 1;

    public ValueDto Start { get; set; }

    public ValueDto End { get; set; }

    public ValueDto SideNormal { get; set; }
}
