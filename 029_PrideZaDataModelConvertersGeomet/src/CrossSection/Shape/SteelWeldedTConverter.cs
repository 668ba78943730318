/*
 * Turns a source welded T-section into a geometric SteelWeldedT by copying flange and web
 * dimensions plus MirrorY and importing its single flange weld.
 */
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    public class SteelWeldedTConverter : ModelItemConverter<SteelWeldedT, PrideZa.DataModel.Entity, global::PrideZa.DataModel.CrossSections.Shapes.Shape, PrideZa.DataModel.Entity>
    {
        protected override DataModel.Entity ConvertInternal(IConverterContext<DataModel.Entity, DataModel.Entity> ctx,DataModel.Entity obj, object? additionalData = null)
        {
            // Null input and input of a different shape type both end here with
            // ArgumentNullException.
            if (obj is not SteelWeldedT shape)
            {
                throw new ArgumentNullException(nameof(shape));
            }

            // FlangeWeld is null on the result whenever the source has none, since
            // WeldImport.OrNull skips the import for null.
            return new CrossSections.Shapes.SteelWelded.SteelWeldedT
            {
                FlangeThickness = shape.FlangeThickness,
                FlangeWidth = shape.FlangeWidth,
                WebThickness = shape.WebThickness,
                WebHeight = shape.WebHeight,
                MirrorY = shape.MirrorY,
                FlangeWeld = WeldImport.OrNull(ctx, shape.FlangeWeld)
            };
        }
    }
}
