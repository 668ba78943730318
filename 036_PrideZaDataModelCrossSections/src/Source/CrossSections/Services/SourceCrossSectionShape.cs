using PrideZa.DataModel.CrossSections.Shapes;
using Src = PrideZa.DataModel.Source.CrossSections.Shapes;
using SrcWelded = PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;
using Welded = PrideZa.DataModel.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Source.CrossSections.Services;

/// <summary>
/// The geometry of a source cross-section's shape as a data-model <see cref="Shape"/>.
/// </summary>
public static class SourceCrossSectionShape
{
    /// <summary>
    /// The parametric shape <paramref name="shape"/> stands for: a data-model shape as it is, a source welded shape
    /// with the same dimensions (its welds left out), and a shape preferred by name as its fallback. A shape that is
    /// only named, and so needs the library to be known, gives null.
    /// </summary>
    public static Shape? Drawable(ShapeBase? shape) => shape switch
    {
        null => null,
        Shape parametric => parametric,
        Src.PreferredByNameShape preferred => Drawable(preferred.FallbackCrossSection),
        SrcWelded.SteelWeldedI s => new Welded.SteelWeldedI
        {
            FlangeWidth = s.FlangeWidth,
            FlangeThickness = s.FlangeThickness,
            WebHeight = s.WebHeight,
            WebThickness = s.WebThickness,
        },
        SrcWelded.SteelWeldedT s => new Welded.SteelWeldedT
        {
            FlangeWidth = s.FlangeWidth,
            FlangeThickness = s.FlangeThickness,
            WebHeight = s.WebHeight,
            WebThickness = s.WebThickness,
            MirrorY = s.MirrorY,
        },
        SrcWelded.SteelWeldedAsymI s => new Welded.SteelWeldedAsymI
        {
            WebHeight = s.WebHeight,
            WebThickness = s.WebThickness,
            TopFlangeWidth = s.TopFlangeWidth,
            TopFlangeThickness = s.TopFlangeThickness,
            BottomFlangeWidth = s.BottomFlangeWidth,
            BottomFlangeThickness = s.BottomFlangeThickness,
        },
        SrcWelded.SteelWeldedBoxDelta s => new Welded.SteelWeldedBoxDelta
        {
            UpperFlangeWidth = s.UpperFlangeWidth,
            UpperFlangeThickness = s.UpperFlangeThickness,
            BottomFlangeWidth = s.BottomFlangeWidth,
            BottomFlangeThickness = s.BottomFlangeThickness,
            Height = s.Height,
            WebThickness = s.WebThickness,
            WebDistance = s.WebDistance,
            Overlap = s.Overlap,
            WebAlignment = s.WebAlignment,
            MirrorY = s.MirrorY,
        },
        SrcWelded.SteelWeldedBoxFlange s => new Welded.SteelWeldedBoxFlange
        {
            UpperFlangeWidth = s.UpperFlangeWidth,
            UpperFlangeThickness = s.UpperFlangeThickness,
            BottomFlangeWidth = s.BottomFlangeWidth,
            BottomFlangeThickness = s.BottomFlangeThickness,
            WebHeight = s.WebHeight,
            WebThickness = s.WebThickness,
            WebDistance = s.WebDistance,
        },
        SrcWelded.SteelWeldedBoxTriangle s => new Welded.SteelWeldedBoxTriangle
        {
            Height = s.Height,
            Width = s.Width,
            FlangeThickness = s.FlangeThickness,
            WebThickness = s.WebThickness,
            WebDistance = s.WebDistance,
            MirrorY = s.MirrorY,
        },
        SrcWelded.SteelWeldedBoxWeb s => new Welded.SteelWeldedBoxWeb
        {
            UpperFlangeWidth = s.UpperFlangeWidth,
            UpperFlangeThickness = s.UpperFlangeThickness,
            BottomFlangeWidth = s.BottomFlangeWidth,
            BottomFlangeThickness = s.BottomFlangeThickness,
            WebHeight = s.WebHeight,
            WebThickness = s.WebThickness,
            WebDistance = s.WebDistance,
            MirrorY = s.MirrorY,
        },
        _ => null,
    };
}
