namespace PrideZa.CssData.Shapes;

/// <summary>
/// A general (steel) cross-section: parts of any shape with stress points and characteristics. Its
/// material slots are one Body slot per part, in part order (at least one); see
/// <see cref="ShapeId.GetMaterialSlots(ICssShape)"/>.
/// </summary>
public sealed record ShapeSteelGcss(GeneralCrossSectionShapeData Data) : ICssShape
{
    public static readonly Guid Id = new("{589b7122-6e7a-4c36-a91a-3f5d0940a8bf}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Body];

    public ShapeSteelGcss() : this(new GeneralCrossSectionShapeData()) { }

    public string GetDefaultName(CssStringFormatter f) => "General cross-section";
}
