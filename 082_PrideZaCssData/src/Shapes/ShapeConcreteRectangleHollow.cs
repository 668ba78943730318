using PrideZa.Translation;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// Concrete rectangular hollow section based on <see href="concrete_shapes">Concrete shapes catalogue</see>
/// </summary>
/// <param name="Width">Overall width</param>
/// <param name="Height">Overall height</param>
/// <param name="ThickLeft">Thickness of left wall</param>
/// <param name="ThickRight">Thickness of right wall</param>
/// <param name="ThickTop">Thickness of top wall</param>
/// <param name="ThickBottom">Thickness of bottom wall</param>
public sealed record ShapeConcreteRectangleHollow(
    double Width,
    double Height,
    double ThickLeft,
    double ThickRight,
    double ThickTop,
    double ThickBottom
) : ICssShape
{
    /// <summary>
    /// Id of the shape in CSS/Catalog
    /// </summary>
    public static readonly Guid Id = new("{2afa47be-525b-43ad-8410-9f378d59b68f}");

    /// <summary>
    /// Available material slots for this shape
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    /// <summary>
    /// Type name of this shape
    /// </summary>
    public static readonly string TypeName = Resources.CssTypeNavigator_recthollow;

    /// <summary>
    /// Default constructor
    /// </summary>
    public ShapeConcreteRectangleHollow()
        : this(0, 0, 0, 0, 0, 0) { }

    /// <inheritdoc />
    public string GetDefaultName(CssStringFormatter f) =>
        f.Format($"CCSS I {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
}
