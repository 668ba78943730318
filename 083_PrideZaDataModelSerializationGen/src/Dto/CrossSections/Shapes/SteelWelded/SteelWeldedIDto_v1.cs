namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

internal sealed class SteelWeldedIDto_v1 : EntityDto
{
    public override string TypeId => "cross-sections-steel-welded-i";

    public override int Version => 1;

    public double FlangeWidth { get; set; }
    public double FlangeThickness { get; set; }
    public double WebHeight { get; set; }
    public double WebThickness { get; set; }
    /// <summary>Recorded <c>TopFlangeWeld</c> reference.</summary>
    public Guid? TopFlangeWeld { get; set; }
    /// <summary>Recorded <c>BottomFlangeWeld</c> reference.</summary>
    public Guid? BottomFlangeWeld { get; set; }
}
