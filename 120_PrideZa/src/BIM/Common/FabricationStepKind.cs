/*
 * Declares five named values used to classify a fabrication step.
 */
namespace PrideZa.BIM.Common
{
    internal enum FabricationStepKind
    {
        Passed,
        BeyondReach,
        AwayFromTheEnd,
        NotSelected,
        ReachedMember
    }
}
