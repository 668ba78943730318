/*
 * Builds a target welded box delta shape from its source counterpart. Plate sizes, web distance,
 * overlap, web alignment and y-mirroring are copied directly, and each of the four corner welds
 * goes through WeldImport.OrNull with the converter context.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    /// <summary>
    /// Converts a <see cref="DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDelta"/> to its CrossSections equivalent.
    /// </summary>
    public class SteelWeldedBoxDeltaConverter : ModelItemConverter<DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDelta, Entity, DataModel.CrossSections.Shapes.Shape, Entity>
    {
        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            // The null-coalescing throw rejects a null obj, and an object of another type fails at
            // the cast with InvalidCastException.
            var source = (DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDelta)obj ?? throw new ArgumentNullException(nameof(obj));
            // Unlike the box flange shape, this one is sized by a single Height and carries
            // Overlap, WebAlignment and MirrorY from the source.
            return new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDelta
            {
                UpperFlangeWidth = source.UpperFlangeWidth,
                UpperFlangeThickness = source.UpperFlangeThickness,
                BottomFlangeWidth = source.BottomFlangeWidth,
                BottomFlangeThickness = source.BottomFlangeThickness,
                Height = source.Height,
                WebThickness = source.WebThickness,
                WebDistance = source.WebDistance,
                Overlap = source.Overlap,
                WebAlignment = source.WebAlignment,
                MirrorY = source.MirrorY,
                TopLeftWeld = WeldImport.OrNull(ctx, source.TopLeftWeld),
                TopRightWeld = WeldImport.OrNull(ctx, source.TopRightWeld),
                BottomLeftWeld = WeldImport.OrNull(ctx, source.BottomLeftWeld),
                BottomRightWeld = WeldImport.OrNull(ctx, source.BottomRightWeld),
            };
        }
    }
}
