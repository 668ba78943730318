// The codes of the connection modeler's commands: weld or contact, where a member is inserted, how a
// member is modelled in the analysis, and how a work plane is given.
namespace ConModeler.ConnectionPlugIn
{
	public enum WeldOrContact
	{
		Contact,
		Weld,
	}

	public enum SegInsertPointType
	{
		Begin,
		CenterLine,
		End,
		Middle,
		Weld,
		WorkingLine,
	}

	public enum BeamSegmentModelType
	{
		Beam,
		BoltedMember,
		BoltedMemberElement,
		BoltedMemberWithoutMaterialClass,
		Column,
		FlexibilityReduction,
		NormalBuckling,
		NormalElement,
		TrussElement,
		WithThickness,
	}

	public enum WorkPlaneInputMethod
	{
		By3Points,
		ByCoordinateSystem,
		ByNormalVector,
		ByPointAndVector,
		ByPoints,
		ByVector,
		Member,
		Offset,
		Point,
		WorkPlaneAutomatic,
		WorkPlaneByPointAndVector,
		WorkPlaneByTwoPoints,
	}

}
