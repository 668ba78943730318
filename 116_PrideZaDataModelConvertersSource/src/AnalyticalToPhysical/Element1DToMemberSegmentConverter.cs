using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Converters.Source.Diagnostics.AnalyticalToPhysical;
using AnalyticalArcElement = PrideZa.DataModel.Source.Analytical.Entities.ArcElement;
using AnalyticalElement1D = PrideZa.DataModel.Source.Analytical.Entities.Element1D;
using AnalyticalLineElement = PrideZa.DataModel.Source.Analytical.Entities.LineElement;

namespace PrideZa.DataModel.Converters.Source.AnalyticalToPhysical
{
    // Inside the namespace, so that it wins over the namespace ...Converters.Source.CrossSection.
    using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

    /// <summary>
    /// Converts a 1D element of a source member into a member segment. This converter requires an instance of
    /// <see cref="MemberSegmentSource"/> as <see langword="additionalData"/> of the conversion to know the member
    /// of the segment and its cross-sections.
    /// </summary>
    public class Element1DToMemberSegmentConverter : ModelItemConverter<AnalyticalElement1D, DataModel.Entity, MemberSegment, DataModel.Entity>
    {
        /// <summary>
        /// Logger for member segment conversion.
        /// </summary>
        private readonly IElement1DToMemberSegmentConverterLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="Element1DToMemberSegmentConverter"/> class.
        /// </summary>
        /// <param name="logger">Logger for member segment conversion.</param>
        public Element1DToMemberSegmentConverter( IElement1DToMemberSegmentConverterLogger logger )
        {
            _logger = logger;
        }

        /// <inheritdoc />
        protected override DataModel.Entity ConvertInternal(
                IConverterContext<DataModel.Entity, DataModel.Entity> ctx, 
                DataModel.Entity obj, 
                object? additionalData = null)
        {
            // Only analytical 1D elements are accepted; any other entity throws
            // InvalidCastException from the cast.
            var element = (AnalyticalElement1D)(DataModel.Entity)obj;

            // Null or any other type of additionalData throws ArgumentException before the start
            // entry is logged.
            var segmentSource = additionalData as MemberSegmentSource ?? throw new ArgumentException(
                $"A member segment is converted with its {nameof(MemberSegmentSource)}.",
                nameof(additionalData));
            _logger.Element1DToMemberSegmentConversionStarted( element.Name);
            
            var member = segmentSource.Member;

            // Every segment of a member gets the same end cross-sections and the member's
            // insertion point and eccentricities, so segments differ only in LCS and geometry.
            // Cross-sections go through the context, which copies them under fresh ids when built
            // by the factory.
            var result = new MemberSegment
            {
                StartCrossSection = ctx.Import<CrossSection>(segmentSource.StartCrossSection),
                EndCrossSection = ctx.Import<CrossSection>(segmentSource.EndCrossSection),
                Lcs = element.LocalCoordinateSystem,
                Segment = SegmentOf( element),
                InsertionPoint = member.InsertionPoint,
                EccentricityBegin = member.EccentricityBegin,
                EccentricityEnd = member.EccentricityEnd,
                EccentricityReference = member.EccentricityReference,
            };

            _logger.Element1DToMemberSegmentConversionSucceeded( element.Name, result.Id);
            return result;
        }

        /// <summary>
        /// Gives the segment shape of an element.
        /// </summary>
        /// <param name="element">An element.</param>
        /// <returns>The segment shape of the element.</returns>
        /// <exception cref="NotSupportedException">Thrown when the element has no segment geometry, e.g. it is not an arc
        /// nor a line element.</exception>
        private static Segment3D SegmentOf(AnalyticalElement1D element)
        {
            // An arc keeps its start, end and on-arc node positions, and a line keeps its two end
            // positions. Any other element type throws NotSupportedException.
            return element switch
            {
                AnalyticalArcElement arc => new ArcSegment3D
                {
                    StartPoint = arc.StartNode.Position,
                    EndPoint = arc.EndNode.Position,
                    PointOnArc = arc.NodeOnArc.Position,
                },
                AnalyticalLineElement line => new LineSegment3D
                {
                    StartPoint = line.StartNode.Position,
                    EndPoint = line.EndNode.Position,
                },
                _ => throw new NotSupportedException(
                        $"An element of type {element.GetType().Name} has no segment geometry."),
            };
        }
    }
}
