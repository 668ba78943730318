using PrideZa.Translation;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// Concrete oval section based on <see href="concrete_shapes">Concrete shapes catalogue</see>
/// </summary>
/// <param name="Width">Overall width</param>
/// <param name="Height">Overall height</param>
/// <param name="Alfa">Inclination</param>
public sealed record ShapeConcreteOval(double Width, double Height, double Alfa) : ICssShape
{
    /// <summary>
    /// Id of the shape in CSS/Catalog
    /// </summary>
    public static readonly Guid Id = new("{e8787c5a-fa40-498d-b1d0-d9411e004a00}");

    /// <summary>
    /// Available material slots for this shape
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    /// <summary>
    /// Type name of this shape
    /// </summary>
    public static readonly string TypeName = Resources.CssTypeNavigator_oval;

    /// <summary>
    /// Default constructor
    /// </summary>
    public ShapeConcreteOval()
        : this(0, 0, 0) { }

    /// <inheritdoc />
    public string GetDefaultName(CssStringFormatter f) =>
        f.Format($"Oval {UnitsStringFormats.Length(Width):F0}, {UnitsStringFormats.Length(Height):F0}");
}
