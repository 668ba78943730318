using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    /// <summary>
    /// Converts a <see cref="DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI"/> to a <see cref="DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI"/>.
    /// </summary>
    public class SteelWeldedAsymIConverter : ModelItemConverter<DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI, Entity, DataModel.CrossSections.Shapes.Shape, Entity>
    {
        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            // A null obj passes the cast and is stopped by the check below, while an object of
            // another type throws InvalidCastException.
            var source = (DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI)obj;
            if (source == null)
            {
                throw new ArgumentNullException("shape");
            }

            // Flange and web dimensions are copied unchanged; only the two flange welds go through
            // WeldImport.OrNull with the shared converter context.
            return new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI
            {
                BottomFlangeThickness = source.BottomFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                TopFlangeThickness = source.TopFlangeThickness,
                TopFlangeWidth = source.TopFlangeWidth,
                WebThickness = source.WebThickness,
                WebHeight = source.WebHeight,
                TopFlangeWeld = WeldImport.OrNull(ctx, source.TopFlangeWeld),
                BottomFlangeWeld = WeldImport.OrNull(ctx, source.BottomFlangeWeld),
            };
        }
    }
}
