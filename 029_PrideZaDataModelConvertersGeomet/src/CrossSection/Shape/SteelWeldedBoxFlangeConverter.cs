/*
 * Builds a target welded box flange shape from its source counterpart. Upper and bottom flange
 * sizes and the web height, thickness and distance are copied directly, and the four corner welds
 * go through WeldImport.OrNull with the converter context.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    /// <summary>
    /// Converts a <see cref="DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlange"/> to its CrossSections equivalent.
    /// </summary>
    public class SteelWeldedBoxFlangeConverter : ModelItemConverter<DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlange, Entity, DataModel.CrossSections.Shapes.Shape, Entity>
    {
        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            // The null-coalescing throw rejects a null obj, and an object of another type fails at
            // the cast with InvalidCastException.
            var source = (DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlange)obj ?? throw new ArgumentNullException(nameof(obj));
            // No mirror or alignment value is carried over, and the shape is sized by its web
            // height instead of an overall height.
            return new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlange
            {
                UpperFlangeWidth = source.UpperFlangeWidth,
                UpperFlangeThickness = source.UpperFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                WebHeight = source.WebHeight,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                TopLeftWeld = WeldImport.OrNull(ctx, source.TopLeftWeld),
                TopRightWeld = WeldImport.OrNull(ctx, source.TopRightWeld),
                BottomLeftWeld = WeldImport.OrNull(ctx, source.BottomLeftWeld),
                BottomRightWeld = WeldImport.OrNull(ctx, source.BottomRightWeld),
            };
        }
    }
}
