using PrideZa.CssData.Shapes;

namespace PrideZa.CssShapes.Models;

/// <summary>The editor model of a parametric cross-section (see <see cref="ICssModel"/>).</summary>
public class CssModel : ICssModel
{
    private readonly Func<CssStringFormatter> _createFormatter;
    private ICssShape _shape;
    private CssStringFormatter? _fixedFormatter;

    public CssModel(ICssShape shape, int[] materials, CssRefNamed? parent, Func<CssStringFormatter> createFormatter)
    {
        _shape = shape;
        Materials = materials;
        Parent = parent;
        _createFormatter = createFormatter;
    }

    public ICssShape ShapeObj
    {
        get => _shape;
        set
        {
            // A changed shape is named anew with the current formatter.
            if (!Equals(_shape, value))
            {
                _fixedFormatter = null;
            }

            _shape = value;
        }
    }

    public int[] Materials { get; set; }

    public string? UserName { get; set; }

    public CssRefNamed? Parent { get; set; }

    public bool MaterialsVisible { get; set; } = true;

    public string DefaultName => _shape.GetDefaultName(_fixedFormatter ?? _createFormatter());

    public bool IsDefaultNameFixed => _fixedFormatter is not null;

    public void FixDefaultNameFormatter(CssStringFormatter formatter) => _fixedFormatter = formatter;
}

/// <summary>The editor model of a composed cross-section (see <see cref="ICssModelComposed"/>).</summary>
public sealed class ComposedCssModel : CssModel, ICssModelComposed
{
    public ComposedCssModel(ICssShape shape, int[] materials, CssRefNamed? parent, CssRefNamed? component, Func<CssStringFormatter> createFormatter)
        : base(shape, materials, parent, createFormatter)
    {
        Component = component;
    }

    public CssRefNamed? Component { get; set; }
}

/// <summary>
/// The editor model of a general cross-section: a <see cref="ShapeSteelGcss"/> whose material slots
/// are one per part, in part order.
/// </summary>
public sealed class GeneralCrossSectionModel : CssModel
{
    public GeneralCrossSectionModel(ShapeSteelGcss shape, int[] materials, CssRefNamed? parent, Func<CssStringFormatter> createFormatter)
        : base(shape, materials, parent, createFormatter)
    {
    }

    public ShapeSteelGcss Shape => (ShapeSteelGcss)ShapeObj;
}
