// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
namespace PrideZa.DataModel.Serialization.Dto.Source.CrossSections.Shapes.SteelWelded;

internal sealed class SteelWeldedAsymIDto_v1 : EntityDto
{
    /// <summary>
    /// Every instance returns this constant, and no other DTO class here returns the same string,
    /// so it alone tells this shape apart from the other welded shapes.
    /// </summary>
    public override string TypeId => "source-cross-sections-steel-welded-asym-i";

    /// <summary>
    /// Fixed at 1, matching the _v1 suffix of the class name.
    /// </summary>
    public override int Version => 1;

    /// <summary>
    /// Dimensions are plain doubles with no range check in the DTO, so zero or negative values pass
    /// through unchanged, and an unset member reads 0.
    /// </summary>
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

/// <summary>
/// Box shape with upper and bottom flanges of separate width and thickness. It stores an overall
/// Height rather than a web height, and it has four corner weld ids: top and bottom, each left and
/// right.
/// </summary>
internal sealed class SteelWeldedBoxDeltaDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-steel-welded-box-delta";

    public override int Version => 1;

    public double UpperFlangeWidth { get; set; }
    public double UpperFlangeThickness { get; set; }
    public double BottomFlangeWidth { get; set; }
    public double BottomFlangeThickness { get; set; }
    public double Height { get; set; }
    public double WebThickness { get; set; }
    public double WebDistance { get; set; }
    public double Overlap { get; set; }
    /// <summary>
    /// Kept as an int, not an enum, so the DTO accepts any integer and gives the number no meaning
    /// of its own.
    /// </summary>
    public int WebAlignment { get; set; }
    /// <summary>
    /// Reads false when not set.
    /// </summary>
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

/// <summary>
/// Has the same flange and web members as SteelWeldedBoxWebDto_v1 but no MirrorY member. The delta,
/// triangle and web boxes all have MirrorY.
/// </summary>
internal sealed class SteelWeldedBoxFlangeDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-steel-welded-box-flange";

    public override int Version => 1;

    public double UpperFlangeWidth { get; set; }
    public double UpperFlangeThickness { get; set; }
    public double BottomFlangeWidth { get; set; }
    public double BottomFlangeThickness { get; set; }
    public double WebHeight { get; set; }
    public double WebThickness { get; set; }
    public double WebDistance { get; set; }
    /// <summary>Recorded <c>TopLeftWeld</c> reference.</summary>
    public Guid? TopLeftWeld { get; set; }
    /// <summary>Recorded <c>TopRightWeld</c> reference.</summary>
    public Guid? TopRightWeld { get; set; }
    /// <summary>Recorded <c>BottomLeftWeld</c> reference.</summary>
    public Guid? BottomLeftWeld { get; set; }
    /// <summary>Recorded <c>BottomRightWeld</c> reference.</summary>
    public Guid? BottomRightWeld { get; set; }
}

/// <summary>
/// The triangle box has one Width and one FlangeThickness rather than per-flange values. It has
/// three weld ids, two at the top and one at the bottom, instead of the four corner welds of the
/// other boxes.
/// </summary>
internal sealed class SteelWeldedBoxTriangleDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-steel-welded-box-triangle";

    public override int Version => 1;

    public double Height { get; set; }
    public double Width { get; set; }
    public double FlangeThickness { get; set; }
    public double WebThickness { get; set; }
    public double WebDistance { get; set; }
    public bool MirrorY { get; set; }
    /// <summary>Recorded <c>TopLeftWeld</c> reference.</summary>
    public Guid? TopLeftWeld { get; set; }
    /// <summary>Recorded <c>TopRightWeld</c> reference.</summary>
    public Guid? TopRightWeld { get; set; }
    /// <summary>Recorded <c>BottomWeld</c> reference.</summary>
    public Guid? BottomWeld { get; set; }
}

/// <summary>
/// Its member set is identical to SteelWeldedBoxFlangeDto_v1 plus MirrorY. Apart from that member,
/// the two are told apart only by class name and TypeId.
/// </summary>
internal sealed class SteelWeldedBoxWebDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-steel-welded-box-web";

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

/// <summary>
/// Symmetric I: a single FlangeWidth and FlangeThickness serve both flanges, while the top and
/// bottom welds stay separate ids. SteelWeldedAsymIDto_v1, by contrast, sizes each flange on its
/// own.
/// </summary>
internal sealed class SteelWeldedIDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-steel-welded-i";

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

internal sealed class SteelWeldedTDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-steel-welded-t";

    public override int Version => 1;

    public double FlangeWidth { get; set; }
    public double FlangeThickness { get; set; }
    public double WebHeight { get; set; }
    public double WebThickness { get; set; }
    public bool MirrorY { get; set; }
    /// <summary>Recorded <c>FlangeWeld</c> reference.</summary>
    public Guid? FlangeWeld { get; set; }
}
