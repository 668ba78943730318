using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

/// <summary>
/// Stored intermittent weld settings, a value record nested in its weld.
/// </summary>
internal sealed class WeldIntermittentDto_v1 : ValueDto
{
    public override string TypeId => "source-weld-intermittent";
    public override int Version => 1;

    public WeldIntermittentPattern Pattern { get; set; }

    public double Length { get; set; }

    public double Pitch { get; set; }
}
