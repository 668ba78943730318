/*
 * Names each reason an item can be left ungrouped, numbered from zero in the order listed.
 */
namespace PrideZa.ModelCoordinator.ConnectionSimilarity;

public enum NotGroupedReason
{
	/// <summary>
	/// Being first, this member is zero, so an unset value of this enum reads as NoMembers.
	/// </summary>
	NoMembers,
	ConnectionNode,
	MemberMissing,
	MemberGeometry,
	ElementAmbiguous,
	EndedMemberPassesThrough,
	ElementsDifferAtJoint,
	TaperedElement,
	SectionMissing,
	SectionName,
	SectionRotation,
	SectionPrincipalAxes,
	SectionType,
	SectionByName,
	SectionParameters,
	SectionUnequalWalls,
	MaterialMissing,
	NoLocalCoordinateSystem,
	EccentricityReference,
	InsertionPoint,
	ZeroLength
}
