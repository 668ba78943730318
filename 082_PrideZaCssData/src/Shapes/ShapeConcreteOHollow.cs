using PrideZa.Translation;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// Concrete circle hollow section based on <see href="concrete_shapes">Concrete shapes catalogue</see>
/// </summary>
/// <param name="D">Diameter of the circle</param>
/// <param name="T">Wall thickness</param>
/// <param name="Alfa">Inclination</param>
public sealed record ShapeConcreteOHollow(double D, double T, double Alfa) : ICssShape
{
    /// <summary>
    /// Id of the shape in CSS/Catalog
    /// </summary>
    public static readonly Guid Id = new Guid("{69565141-7fc2-4ad3-82b3-e159a7207360}");

    /// <summary>
    /// Available material slots for this shape
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    /// <summary>
    /// Type name of this shape
    /// </summary>
    public static readonly string TypeName = Resources.CssTypeNavigator_circlehollow;

    /// <summary>
    /// Default constructor
    /// </summary>
    public ShapeConcreteOHollow()
        : this(0, 0, 0) { }

    /// <inheritdoc />
    public string GetDefaultName(CssStringFormatter f) => f.Format($"O Shape {UnitsStringFormats.Length(D):F0}");
}
