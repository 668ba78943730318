/*
 * Resolves a shape that refers to a catalogue entry only by unique name. It looks the name up
 * through the injected MPRL manager, restricted to project-level containers, and builds the
 * geometric shape from the found cross-section with the source's MirrorY and MirrorZ flags. Any
 * lookup result that is not a cross-section ends in an exception rather than a null return.
 */
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Source.CrossSections.Shapes;
using SyneLin.MPRL;
using SyneLin.MprlModel;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    public class UniqueNameShapeConverter : ModelItemConverter<UniqueNameShape,
        PrideZa.DataModel.Entity,
        global::PrideZa.DataModel.CrossSections.Shapes.Shape,
        PrideZa.DataModel.Entity>
    {
        /// <summary>
        /// Supplied through the constructor and used for every lookup; the converter keeps no other
        /// state.
        /// </summary>
        private readonly IMprlManager _mprlManager;

        public UniqueNameShapeConverter(IMprlManager mprlManager)
        {
            _mprlManager = mprlManager;
        }

        protected override DataModel.Entity ConvertInternal(
            IConverterContext<DataModel.Entity, DataModel.Entity> ctx,
            DataModel.Entity obj,
            object? additionalData = null)
        {
            if (obj is not UniqueNameShape shape)
            {
                throw new ArgumentNullException(nameof(shape));
            }

            // Limits the search to project tables, so a name that exists only in another container
            // type is not found here.
            var filter = new MprlFilter
            {
                ContainerType = TableContainerType.Project,
            };

            object element = _mprlManager.GetMprlElement(shape.UniqueName, Guid.Empty, filter);

            if (element is IMprlElement)
            {
                // An MPRL element of another kind, for example a non-section entry with the same
                // name, leaves this null and falls through to the exception.
                var mprlCrossSection = element as SyneLin.MprlModel.CrossSections.IMprlCrossSection;

                if (mprlCrossSection is not null)
                {
                    // Both mirror flags are handed to the helper, which builds the returned shape.
                    return MprlCrossSectionHelper.ConvertMprlCrossSection(mprlCrossSection, shape.MirrorY, shape.MirrorZ);
                }
            }

            // Reached for a null lookup result, a non-IMprlElement result, or an element that is
            // not an IMprlCrossSection; the message includes the unresolved name.
            throw new InvalidOperationException($"MPRL element '{shape.UniqueName}' could not be resolved as a cross-section.");
        }
    }
}
