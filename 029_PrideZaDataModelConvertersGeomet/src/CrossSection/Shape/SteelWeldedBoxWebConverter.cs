/*
 * Turns a source welded box-web cross-section into its geometric counterpart. Both flanges' widths
 * and thicknesses, the web dimensions, the web distance and MirrorY are copied as-is, and the four
 * corner welds are imported through the shared converter context.
 */
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    public class SteelWeldedBoxWebConverter : ModelItemConverter<SteelWeldedBoxWeb, PrideZa.DataModel.Entity, global::PrideZa.DataModel.CrossSections.Shapes.Shape, PrideZa.DataModel.Entity>
    {
        protected override DataModel.Entity ConvertInternal(IConverterContext<DataModel.Entity, DataModel.Entity> ctx,DataModel.Entity obj, object? additionalData = null)
        {
            // Both a null obj and a source shape of another type fall through the `as` cast and
            // raise ArgumentNullException.
            var shape = obj as Source.CrossSections.Shapes.SteelWelded.SteelWeldedBoxWeb ?? throw new ArgumentNullException(nameof(obj));

            // The four corner welds map by name, top-left to top-left and so on; a null source
            // weld gives a null weld here rather than an import call.
            return new CrossSections.Shapes.SteelWelded.SteelWeldedBoxWeb
            {
                UpperFlangeWidth = shape.UpperFlangeWidth,
                UpperFlangeThickness = shape.UpperFlangeThickness,
                BottomFlangeWidth = shape.BottomFlangeWidth,
                BottomFlangeThickness = shape.BottomFlangeThickness,
                WebHeight = shape.WebHeight,
                WebThickness = shape.WebThickness,
                WebDistance = shape.WebDistance,
                MirrorY = shape.MirrorY,
                TopLeftWeld = WeldImport.OrNull(ctx, shape.TopLeftWeld),
                TopRightWeld = WeldImport.OrNull(ctx, shape.TopRightWeld),
                BottomLeftWeld = WeldImport.OrNull(ctx, shape.BottomLeftWeld),
                BottomRightWeld = WeldImport.OrNull(ctx, shape.BottomRightWeld)
            };
        }


    }
}
