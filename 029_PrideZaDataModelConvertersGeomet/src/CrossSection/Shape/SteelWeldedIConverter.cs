/*
 * Turns a source welded I-section into a geometric SteelWeldedI by copying flange and web
 * dimensions and importing the top and bottom flange welds; unlike the box and T converters, it
 * sets no mirror flag.
 */
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    public class SteelWeldedIConverter : ModelItemConverter<SteelWeldedI, PrideZa.DataModel.Entity, global::PrideZa.DataModel.CrossSections.Shapes.Shape, PrideZa.DataModel.Entity>
    {
        protected override DataModel.Entity ConvertInternal(IConverterContext<DataModel.Entity, DataModel.Entity> ctx,DataModel.Entity obj, object? additionalData = null)
        {
            // The pattern test rejects null and any non-SteelWeldedI input with the same
            // ArgumentNullException.
            if (obj is not SteelWeldedI shape)
            {
                throw new ArgumentNullException(nameof(shape));
            }

            // Welds that are absent on the source stay null; present ones are imported via ctx.
            return new CrossSections.Shapes.SteelWelded.SteelWeldedI
            {
                FlangeThickness = shape.FlangeThickness,
                FlangeWidth = shape.FlangeWidth,
                WebThickness = shape.WebThickness,
                WebHeight = shape.WebHeight,
                TopFlangeWeld = WeldImport.OrNull(ctx, shape.TopFlangeWeld),
                BottomFlangeWeld = WeldImport.OrNull(ctx, shape.BottomFlangeWeld)
            };
        }    

    }
}
