/*
 * Holds version 1 of the stored form of a welded box cross-section. It has the same dimensions and
 * four weld references as the box-flange DTO, plus a MirrorY flag, but under its own TypeId, so
 * data written as one is never read as the other.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

internal sealed class SteelWeldedBoxWebDto_v1 : EntityDto
{
    public override string TypeId => "cross-sections-steel-welded-box-web";

    public override int Version => 1;

    public double UpperFlangeWidth { get; set; }
    public double UpperFlangeThickness { get; set; }
    public double BottomFlangeWidth { get; set; }
    public double BottomFlangeThickness { get; set; }
    public double WebHeight { get; set; }
    public double WebThickness { get; set; }
    public double WebDistance { get; set; }
    public bool MirrorY { get; set; }
    /// <summary>Recorded <c>TopLeftWeld</c> reference.</summary>
    public Guid? TopLeftWeld { get; set; }
    /// <summary>Recorded <c>TopRightWeld</c> reference.</summary>
    public Guid? TopRightWeld { get; set; }
    /// <summary>Recorded <c>BottomLeftWeld</c> reference.</summary>
    public Guid? BottomLeftWeld { get; set; }
    /// <summary>Recorded <c>BottomRightWeld</c> reference.</summary>
    public Guid? BottomRightWeld { get; set; }
}
