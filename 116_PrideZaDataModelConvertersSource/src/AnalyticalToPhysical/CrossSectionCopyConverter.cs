using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Welding;

namespace PrideZa.DataModel.Converters.Source.AnalyticalToPhysical
{
    // Inside the namespace, so that it wins over the namespace ...Converters.Source.CrossSection.
    using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

    /// <summary>
    /// Body copy of a cross-section; the copy is given an Id of its own. The materials the copy refers to
    /// are copied as well.
    /// </summary>
    public class CrossSectionCopyConverter : ModelItemConverter<CrossSection, DataModel.Entity, CrossSection, DataModel.Entity>
    {
        /// <inheritdoc />
        protected override DataModel.Entity ConvertInternal(IConverterContext<DataModel.Entity, DataModel.Entity> ctx, DataModel.Entity obj, object? additionalData = null)
        {
            // Material references are swapped for imported copies before the fresh Guid is set, so
            // the copy refers to copied materials and never shares an Id with its source.
            return obj.DeepCloneAggregates(null, copy => WithMaterialCopies(ctx, copy).WithId(Guid.NewGuid()));
        }

        /// <summary>
        /// Gives a copy of the material of a part of a cross-section that has one; the rest is left alone.
        /// </summary>
        /// <param name="ctx">Converter context.</param>
        /// <param name="copy">A copy of a part of a cross-section.</param>
        /// <returns>The copy with its material copied; the same one when it has no material to copy.</returns>
        private static DataModel.Entity WithMaterialCopies(IConverterContext<DataModel.Entity, DataModel.Entity> ctx, DataModel.Entity copy)
        {
            // Parts are rebuilt with "with", leaving the copy passed in unchanged. Weld data is
            // only rebuilt when its material is a MaterialWelding; any other value, null included,
            // is kept as it is.
            return copy switch 
            {
                SingleMaterialCrossSection section => section with { Material = ctx.Import<MaterialBase>(section.Material) },
                CssComponent component => component with { Material = ctx.Import<MaterialBase>(component.Material) },
                GcssComponent component => component with { Material = ctx.Import<MaterialBase>(component.Material) },
                WeldData weldData when weldData.Material is MaterialWelding welding => weldData with { Material = ctx.Import<MaterialWelding>(welding) },
                _ => copy,
            };
        }
    }
}
