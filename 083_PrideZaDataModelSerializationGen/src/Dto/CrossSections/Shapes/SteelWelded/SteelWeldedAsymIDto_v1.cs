namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

internal sealed class SteelWeldedAsymIDto_v1 : EntityDto
{
    public override string TypeId => "cross-sections-steel-welded-asym-i";

    public override int Version => 1;

    public double WebHeight { get; set; }
    public double WebThickness { get; set; }
    public double TopFlangeWidth { get; set; }
    public double TopFlangeThickness { get; set; }
    public double BottomFlangeWidth { get; set; }
    public double BottomFlangeThickness { get; set; }
    /// <summary>Recorded <c>TopFlangeWeld</c> reference.</summary>
    public Guid? TopFlangeWeld { get; set; }
    /// <summary>Recorded <c>BottomFlangeWeld</c> reference.</summary>
    public Guid? BottomFlangeWeld { get; set; }
}
