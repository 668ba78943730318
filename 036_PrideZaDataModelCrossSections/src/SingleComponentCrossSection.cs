using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Materials;

namespace PrideZa.DataModel.CrossSections;

/// <summary>
/// Single-component cross-section
/// </summary>
public record SingleComponentCrossSection : CrossSection
{
    /// <summary>
    /// Millimetres per metre [mm/m].
    /// Conversion factor between cross-section shape metres and name metres.
    /// </summary>
    public const double MillimetresPerMetre = 1000.0;

    /// <summary>
    /// Single-component cross-section shape
    /// </summary>
    [Aggregate]
    public required Shape Shape
    {
        // Shape is read and written through the base-class store under the key nameof(Shape), so
        // getter and initializer must share that key.
        get => GetRef<Shape>(nameof(Shape));
        init => SetRef(value, nameof(Shape));
    }

    /// <summary>
    /// Reference to material id
    /// </summary>
    [Reference]
    public required MaterialBase Material
    {
        // Material uses the same keyed store under nameof(Material), and the key must match
        // between get and init.
        get => GetRef<MaterialBase>(nameof(Material));
        init => SetRef(value, nameof(Material));
    }

    /// <summary>
    /// Scale factor converting the default, shape-metre based name length to name metres.
    /// </summary>
    public double? DefaultNameLengthScale { get; init; }
}
