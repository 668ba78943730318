/*
 * Defines the closed cold-formed (CF) hollow profiles, circular and rectangular, each with one
 * Steel slot and an Id that ShapeId reads.
 */
namespace PrideZa.CssData.Shapes;

/// <summary>CF circular hollow profile shape.</summary>
public sealed record ShapeThinWalledCircularHollow(double Diameter, double Thickness) : ICssShape
{
    public static readonly Guid Id = new("{d8509446-889c-4154-bb50-6a6b2ee8a170}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledCircularHollow() : this(0, 0) { }

    /// <summary>
    /// Same pattern as the rolled ShapeSteelCircularHollow name. Only the CF prefix separates the
    /// two.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFCHS{UnitsStringFormats.Length(Diameter):F0}x{UnitsStringFormats.Length(Thickness):F0}");
}

/// <summary>CF rectangular hollow profile shape.</summary>
public sealed record ShapeThinWalledRectangularHollow(double Height, double Width, double Thickness, double InnerRadius) : ICssShape
{
    public static readonly Guid Id = new("{c437f174-ded2-4c74-a728-db9d127e4ad2}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeThinWalledRectangularHollow() : this(0, 0, 0, 0) { }

    /// <summary>
    /// InnerRadius is not in the name. Rectangular tubes that differ only in corner radius
    /// therefore share it.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFRHS{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}x{UnitsStringFormats.Length(Thickness):F0}");
}
