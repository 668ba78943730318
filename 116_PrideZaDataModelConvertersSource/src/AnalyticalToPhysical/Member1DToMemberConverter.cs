using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Physical.Entities;
using StaticElement1D = PrideZa.DataModel.Source.Analytical.Entities.Element1D;
using StaticMember1D = PrideZa.DataModel.Source.Analytical.Entities.Member1D;
using PrideZa.DataModel.Converters.Source.Diagnostics.AnalyticalToPhysical;
using PrideZa.DataModel.Converters.Source.Physical;

namespace PrideZa.DataModel.Converters.Source.AnalyticalToPhysical
{
    // Inside the namespace, so that it wins over the namespace ...Converters.Source.CrossSection.
    using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

    /// <summary>
    /// Converts a 1D member of a source joint into a member, with every element of it converted into a member segment.
    /// The <see langword="int"/> passed as <see langword="additionalData"/> gives the id the member is to keep.
    /// </summary>
    public class Member1DToMemberConverter : ModelItemConverter<StaticMember1D, DataModel.Entity, DataModel.Source.Physical.Entities.Member, DataModel.Entity>
    {
        /// <summary>
        /// Logger for member conversion.
        /// </summary>
        private readonly IMember1DToMemberConverterLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="Member1DToMemberConverter"/> class.
        /// </summary>
        /// <param name="logger">Logger for member conversion.</param>
        public Member1DToMemberConverter( IMember1DToMemberConverterLogger logger )
        {
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override DataModel.Entity ConvertInternal(IConverterContext<DataModel.Entity, DataModel.Entity> ctx, DataModel.Entity obj, object? additionalData = null)
        {
            var member = (StaticMember1D)(DataModel.Entity)obj;
            // Only a boxed int is accepted; null or any other type throws ArgumentException before
            // logging. The member keeps this id as SourceId instead of getting a new one.
            var sourceId = additionalData is int id ? id : throw new ArgumentException(
                $"A member is converted with the id its source gave it.",
                nameof(additionalData));
            _logger.Member1DToMemberConversionStarted(sourceId);

            // The end sections are picked once per member, so every segment is built from the same
            // MemberSegmentSource and gets the same pair.
            var (startCrossSection, endCrossSection) = SectionsAtEnds(member, sourceId);
            var segmentSource = new MemberSegmentSource(member, startCrossSection, endCrossSection);

            var result = new DataModel.Source.Physical.Entities.Member
            {
                SourceId = sourceId,
                SourceIdToken = member.SourceIdToken,
                Name = member.Name,
                ConnectedMemberType = ConnectedElementRole.Normal,
                RotationLcs = member.RotationLcsX,
                MirrorY = member.MirrorY,
                MemberSegments = member.Elements
                    .Select(element => ctx.Import<MemberSegment>(element, segmentSource))
                    .ToEntityList(),
            };

            _logger.Member1DToMemberConversionSucceeded( sourceId, result.Id);
            return result;
        }

        /// <summary>
        /// Gives the cross-sections at the ends of a member: the start and end cross-sections of the first span of its
        /// taper when the taper can be laid on its elements; the member's cross-section at both ends otherwise.
        /// </summary>
        /// <param name="member">A member.</param>
        /// <param name="sourceId">Id of the member in the source model; logged when the taper cannot be laid on the members.</param>
        /// <returns>The start and end cross-sections of the member.</returns>
        private (CrossSection, CrossSection) SectionsAtEnds(StaticMember1D member, int sourceId)
        {
            var taper = member.Taper;
            // With no taper, the member is prismatic and its own cross-section is used at both
            // ends; this assumes CrossSection is set.
            if (taper == null)
            {
                return (member.CrossSection!, member.CrossSection!);
            }

            // The count check must come before Spans[0] is read; a non-null reason means the taper
            // is not laid and falls back to the member's cross-section.
            var countsReason = TaperLaying.CountsReason(member.Elements.Count, taper.Spans.Count); 
            if (countsReason != null)
            {
                return NotLaid( member, sourceId, countsReason);
            }

            // Only the first span is used; any further spans do not affect the end sections.
            var firstSpan = taper.Spans[0];
            var rangeReason = TaperLaying.RangeReason(firstSpan.StartPosition, firstSpan.EndPosition); 
            if (rangeReason != null)
            {
                return NotLaid( member, sourceId, rangeReason);
            }

            return (firstSpan.StartCrossSection, firstSpan.EndCrossSection);
        }

        /// <summary>
        /// Gives the member cross-sections of a prismatic member and logs the reason a taper could not be laid.
        /// </summary>
        /// <param name="member">A member.</param>
        /// <param name="sourceId">Id of the member in the source model.</param>
        /// <param name="reason">Why the taper could not be laid.</param>
        /// <returns>The start and end cross-sections of the member.</returns>
        private (CrossSection, CrossSection) NotLaid( StaticMember1D member, int sourceId, string reason )
        {
            // The fallback is logged so that a taper that was dropped leaves a record instead of
            // turning into a prismatic member unnoticed.
            _logger.Member1DToMemberTaperNotLaid( sourceId, reason);
            return (member.CrossSection!, member.CrossSection!);
        }
    }
}
