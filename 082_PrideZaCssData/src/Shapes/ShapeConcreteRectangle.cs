using PrideZa.Translation;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// Concrete rectangular section based on <see href="concrete_shapes">Concrete shapes catalogue</see>
/// </summary>
/// <param name="Width">Overall width</param>
/// <param name="Height">Overall height</param>
public sealed record ShapeConcreteRectangle(double Width, double Height) : ICssShape
{
    /// <summary>
    /// Id of the shape in CSS/Catalog
    /// </summary>
    public static readonly Guid Id = new("{51b7f95c-890b-43ea-bed7-d00efbee85db}");

    /// <summary>
    /// Available material slots for this shape
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    /// <summary>
    /// Type name of this shape
    /// </summary>
    public static readonly string TypeName = Resources.CssTypeNavigator_rectangle;

    /// <summary>
    /// Default constructor
    /// </summary>
    public ShapeConcreteRectangle()
        : this(0, 0) { }

    /// <inheritdoc />
    public string GetDefaultName(CssStringFormatter f) =>
        f.Format($"Rectangle {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
}
