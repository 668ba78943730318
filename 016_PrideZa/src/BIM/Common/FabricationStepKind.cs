/*
 * Internal enum of five named states; Passed is value 0, the default.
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
