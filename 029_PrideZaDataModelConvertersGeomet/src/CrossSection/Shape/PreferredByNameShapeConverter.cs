/*
 * Resolves a shape stored by name to a catalogue cross-section through the injected library
 * manager and converts it with the shape's own mirror flags. When the name cannot be resolved to a
 * cross-section, the shape's fallback section is imported through the context instead, and
 * additionalData is passed along.
 */
using System;
using SyneLin.MPRL;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.CrossSections.Shapes;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    /// <summary>
    /// Converts a <see cref="PreferredByNameShape"/> by resolving the stored name to a cross-section from the MPRL library.
    /// Falls back to <see cref="PreferredByNameShape.FallbackCrossSection"/> (if present) when the name is not found.
    /// </summary>
    public class PreferredByNameShapeConverter : ModelItemConverter<PreferredByNameShape, Entity, DataModel.CrossSections.Shapes.Shape, Entity>
    {
        private readonly IMprlManager _mprlManager;

        /// <summary>
        /// Creates a converter for <see cref="PreferredByNameShape"/> using the specified MPRL manager to resolve names.
        /// </summary>
        public PreferredByNameShapeConverter(IMprlManager mprlManager)
        {
            _mprlManager = mprlManager;
        }

        /// <inheritdoc />
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            var shape = (PreferredByNameShape)obj;
            if (shape == null)
            {
                throw new System.ArgumentNullException(nameof(shape));
            }

            // Search in catalog of cross-sections only.
            IMprlFilter filter = new MprlFilter
            {
                ContainerType = TableContainerType.CrossSection
            };

            // Stays null if the lookup throws, because every exception from the manager is caught
            // and treated as a name that was not found.
            object? element = null;
            try
            {
                element = _mprlManager.GetMprlElement(shape.PreferredByName, Guid.Empty, filter, null);
            }
            catch
            {
                // Name not found in MPRL manager
            }

            // Only an IMprlCrossSection is converted; a null result or any other element type
            // falls through to the fallback import.
            if (element is IMprlElement mprlElement)
            {
                if (mprlElement is IMprlCrossSection mprlCrossSection)
                {
                    // Exceptions from the helper, such as NotSupportedException for an unhandled
                    // type, are not caught here.
                    return MprlCrossSectionHelper.ConvertMprlCrossSection(mprlCrossSection, shape.MirrorY, shape.MirrorZ);
                }
            }

            // Name not found or unsupported type: fall back to the stored cross-section when present.
            return ctx.Import(shape.FallbackCrossSection, additionalData);
        }
    }
}
