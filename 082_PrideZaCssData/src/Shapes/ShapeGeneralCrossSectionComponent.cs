namespace PrideZa.CssData.Shapes;

/// <summary>A part of a general cross-section given by a region of any form.</summary>
public sealed record ShapeGeneralCrossSectionComponent(Region Region) : ICssShape
{
    public static readonly Guid Id = new("{fdaba655-d9cd-4732-ac4d-b0c8fcd7ebae}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Body];

    public ShapeGeneralCrossSectionComponent() : this(new Region()) { }

    public string GetDefaultName(CssStringFormatter f) => "Region";
}
