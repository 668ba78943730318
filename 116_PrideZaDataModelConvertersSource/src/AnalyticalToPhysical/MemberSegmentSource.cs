using PrideZa.DataModel.Source.CrossSections;
using StaticMember1D = PrideZa.DataModel.Source.Analytical.Entities.Member1D;

namespace PrideZa.DataModel.Converters.Source.AnalyticalToPhysical
{
    // Inside the namespace, so that it wins over the namespace ...Converters.Source.CrossSection.
    using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

    /// <summary>
    /// Source of a member segment: the member it is part of and its cross-sections at its ends.
    /// </summary>
    public sealed record MemberSegmentSource(StaticMember1D Member, CrossSection StartCrossSection, CrossSection EndCrossSection);
}
