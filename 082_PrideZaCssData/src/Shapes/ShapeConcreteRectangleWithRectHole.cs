using PrideZa.Translation;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// Concrete rectangular section with rectangular hole based on <see href="concrete_shapes">Concrete shapes catalogue</see>
/// </summary>
/// <param name="Width">Overall width</param>
/// <param name="Height">Overall height</param>
/// <param name="ThickLeft">Thickness of left wall</param>
/// <param name="ThickRight">Thickness of right wall</param>
/// <param name="ThickTop">Thickness of top wall</param>
/// <param name="ThickBottom">Thickness of bottom wall</param>
public sealed record ShapeConcreteRectangleWithRectHole(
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
    public static readonly Guid Id = new("{dbf5db3e-ed4c-40b3-b14a-e8d5c0333413}");

    /// <summary>
    /// Available material slots for this shape
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    /// <summary>
    /// Type name of this shape
    /// </summary>
    public static readonly string TypeName = "";

    /// <summary>
    /// Default constructor
    /// </summary>
    public ShapeConcreteRectangleWithRectHole()
        : this(0, 0, 0, 0, 0, 0) { }

    /// <inheritdoc />
    public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
