/*
 * Turns a source welded box-triangle cross-section into its geometric counterpart. Height, width,
 * thicknesses, web distance and the MirrorY flag are copied unchanged, and each of the three welds
 * is imported through the converter context.
 */
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    public class SteelWeldedBoxTriangleConverter : ModelItemConverter<SteelWeldedBoxTriangle, PrideZa.DataModel.Entity, global::PrideZa.DataModel.CrossSections.Shapes.Shape, PrideZa.DataModel.Entity>
    {
        protected override DataModel.Entity ConvertInternal(IConverterContext<DataModel.Entity, DataModel.Entity> ctx,DataModel.Entity obj, object? additionalData = null)
        {
            // The cast yields null both for a null obj and for any other source type, so either
            // case throws ArgumentNullException.
            var shape = obj as Source.CrossSections.Shapes.SteelWelded.SteelWeldedBoxTriangle ?? throw new ArgumentNullException(nameof(obj));

            // Each weld goes through WeldImport.OrNull: an absent weld stays null on the result,
            // while a present one is imported by ctx instead of being assigned across models.
            return new CrossSections.Shapes.SteelWelded.SteelWeldedBoxTriangle
            {
                Height = shape.Height,
                Width = shape.Width,
                FlangeThickness = shape.FlangeThickness,
                WebThickness = shape.WebThickness,
                WebDistance = shape.WebDistance,
                MirrorY = shape.MirrorY,
                TopLeftWeld = WeldImport.OrNull(ctx, shape.TopLeftWeld),
                TopRightWeld = WeldImport.OrNull(ctx, shape.TopRightWeld),
                BottomWeld = WeldImport.OrNull(ctx, shape.BottomWeld)
            };
        }


    }
}
