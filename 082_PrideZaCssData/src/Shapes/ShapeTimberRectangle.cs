/*
 * Immutable record for a solid timber rectangle with a width and a height. It has a fixed type
 * Guid and a single timber material slot. Its default name puts the formatted height before the
 * width.
 */
namespace PrideZa.CssData.Shapes;

/// <summary>Solid timber rectangle.</summary>
public sealed record ShapeTimberRectangle(double Width, double Height) : ICssShape
{
    public static readonly Guid Id = new("{a6359ae3-7969-4051-9b91-4800722f2a4b}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Timber];

    public ShapeTimberRectangle() : this(0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Timber rectangle {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
}
