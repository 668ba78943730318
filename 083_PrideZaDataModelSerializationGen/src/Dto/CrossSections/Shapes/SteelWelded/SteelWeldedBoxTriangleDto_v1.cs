/*
 * Holds version 1 of the stored form of a welded triangular box cross-section: five double
 * dimensions, a MirrorY flag and three nullable Guid weld references, two on top and one at the
 * bottom.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded;

internal sealed class SteelWeldedBoxTriangleDto_v1 : EntityDto
{
    public override string TypeId => "cross-sections-steel-welded-box-triangle";

    public override int Version => 1;

    public double Height { get; set; }
    public double Width { get; set; }
    public double FlangeThickness { get; set; }
    public double WebThickness { get; set; }
    public double WebDistance { get; set; }
    /// <summary>
    /// A bool that is never set stays false.
    /// </summary>
    public bool MirrorY { get; set; }
    /// <summary>Recorded <c>TopLeftWeld</c> reference.</summary>
    public Guid? TopLeftWeld { get; set; }
    /// <summary>Recorded <c>TopRightWeld</c> reference.</summary>
    public Guid? TopRightWeld { get; set; }
    /// <summary>Recorded <c>BottomWeld</c> reference.</summary>
    public Guid? BottomWeld { get; set; }
}
