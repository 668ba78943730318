using PrideZa.Translation;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// Concrete rectangular two-way slab section based on <see href="concrete_shapes">Concrete shapes catalogue</see>
/// </summary>
/// <param name="Width">Overall width</param>
/// <param name="Height">Overall height</param>
public sealed record ShapeConcreteRectangleTwoWaySlab(double Width, double Height) : ICssShape
{
    /// <summary>
    /// Id of the shape in CSS/Catalog
    /// </summary>
    public static readonly Guid Id = new("{367790dd-ee7a-4e71-90fd-d482eba78af9}");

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
    public ShapeConcreteRectangleTwoWaySlab()
        : this(0, 0) { }

    /// <inheritdoc />
    public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
