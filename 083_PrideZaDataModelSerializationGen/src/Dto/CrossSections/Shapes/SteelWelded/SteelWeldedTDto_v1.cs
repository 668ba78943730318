/*
 * Stores version 1 of a welded T cross-section: four double dimensions, a MirrorY flag and one
 * nullable weld id, which SteelWeldedTMapper resolves to WeldData.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

internal sealed class SteelWeldedTDto_v1 : EntityDto
{
    public override string TypeId => "cross-sections-steel-welded-t";

    public override int Version => 1;

    public double FlangeWidth { get; set; }
    public double FlangeThickness { get; set; }
    public double WebHeight { get; set; }
    public double WebThickness { get; set; }
    public bool MirrorY { get; set; }
    /// <summary>Recorded <c>FlangeWeld</c> reference.</summary>
    public Guid? FlangeWeld { get; set; }
}
