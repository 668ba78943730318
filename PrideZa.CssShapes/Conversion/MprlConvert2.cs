using PrideZa.CssData.Shapes;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;

namespace PrideZa.CssShapes.Conversion;

/// <summary>
/// Converts a cross-section of the material and profile library (MPRL) into the editor's shape of its
/// type, from the catalogue dimensions it carries (see <see cref="IMprlCrossSection.Dimension"/>).
/// </summary>
public static class MprlConvert2
{
    /// <summary>The angle a solid bar's arc is discretised by [rad].</summary>
    private const double ArcDiscretisationAngle = 0.3;

    /// <exception cref="NotSupportedException">The element is no library cross-section, or of a type with no editor shape.</exception>
    public static ICssShape Convert(IMprlElement element)
    {
        if (element is not IMprlCrossSection css)
        {
            throw new NotSupportedException($"'{element?.Name}' is no cross-section of the library.");
        }

        return css.CrossSectionType switch
        {
            CssType.ISection when css.Dimension is ICssDimensionISection d => new ShapeSteelI(d.B, d.D, d.tf, d.tw, d.tapperF, d.rw, d.r1),
            CssType.TSection when css.Dimension is ICssDimensionTSection d => new ShapeSteelT(d.B, d.D, d.tf, d.tw, d.tapperF, d.rw, d.r1, d.mirrorY),
            CssType.Channel when css.Dimension is ICssDimensionChannel d => new ShapeSteelChannel(d.D, d.B, d.tw, d.tf, d.tapperF, d.rw, d.r1, false),
            CssType.Angle when css.Dimension is ICssDimensionAngle d => new ShapeSteelAngle(d.B, d.D, d.t, d.rw, d.r2, false, false),
            CssType.RectangularHollow when css.Dimension is ICssDimensionRectangularHollow d => new ShapeSteelRectangularHollow(d.D, d.B, d.t, d.r1, d.r2, 0),
            CssType.SquareHollow when css.Dimension is ICssDimensionSquareHollow d => new ShapeSteelRectangularHollow(d.D, d.B, d.t, d.r1, d.r2, 0),
            CssType.CircularHollow when css.Dimension is ICssDimensionCircularHollow d => new ShapeSteelCircularHollow(d.D, d.t),
            CssType.Rod when css.Dimension is ICssDimensionCircularBar d => new ShapeSteelRound(d.D, 0, ArcDiscretisationAngle),
            CssType.WideFlatPlate when css.Dimension is ICssDimensionWideFlatPlate d => new ShapeSteelRectangle(d.B, d.D),
            _ => throw new NotSupportedException($"'{css.Name}' ({css.CrossSectionType}) has no editor shape."),
        };
    }
}
