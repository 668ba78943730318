/*
 * Declares protobuf enums for the common API and the RFEM and RSTAB results APIs, each value
 * carrying its wire name through OriginalName.
 */
using Google.Protobuf.Reflection;

namespace Zennefen.Api.Common
{
    public enum NullValue
    {
        [OriginalName("NULL_VALUE")] NullValue = 0,
    }
}

namespace Zennefen.Api.Rfem.Results
{
    public enum ResultsType
    {
        [OriginalName("INVALID_RESULTS_TYPE")] InvalidResultsType = 0,
        /// <summary>
        /// The alias below shares value 1 and this wire name; being the preferred alias, this
        /// member's name is chosen when 1 becomes text.
        /// </summary>
        [OriginalName("STATIC_ANALYSIS_MEMBERS_INTERNAL_FORCES")] StaticAnalysisMembersInternalForces = 1,
        /// <summary>The name the link's results reads use.</summary>
        [OriginalName("STATIC_ANALYSIS_MEMBERS_INTERNAL_FORCES", PreferredAlias = false)] MemberInternalForces = 1,
    }
}

namespace Zennefen.Api.Rstab.Results
{
    public enum ResultsType
    {
        [OriginalName("INVALID_RESULTS_TYPE")] InvalidResultsType = 0,
        /// <summary>
        /// Paired the same way as the RFEM enum.
        /// </summary>
        [OriginalName("STATIC_ANALYSIS_MEMBERS_INTERNAL_FORCES")] StaticAnalysisMembersInternalForces = 1,
        /// <summary>The name the link's results reads use.</summary>
        [OriginalName("STATIC_ANALYSIS_MEMBERS_INTERNAL_FORCES", PreferredAlias = false)] MemberInternalForces = 1,
    }
}
