// The codes that the connection commands store in their parameters (as enum text), with the values the
// converters of 072 read and write.
namespace SyneLin.Connections.Data
{
	public enum AddedMemberPartCode
	{
		AddedMemberPart1,
		AddedMemberPart2,
		AttachedPlate,
		BEGINNING,
		Beam,
		Cantilever,
		END,
		Flange,
		None,
		NotRemain,
		PART_CODE_MEMBER_AS_WHOLE,
		PART_CODE_PLATE_OF_BEAM,
		PartTested,
		Remain,
		ToBeam,
		Web,
	}

	public enum CutPart
	{
		Angle,
		ByEdgePoint,
		ByPlaneTheOtherCutPart,
		First,
		HOLE,
		Profile,
		Second,
		WEBFLANGE,
	}

	public enum CutMethod
	{
		ByArbitraryLine,
		ByTwoPoints,
		Cut,
		CutFirstProfile,
		CutSecondProfile,
		FirstToCOlorOfSecond,
		HollowCut,
		LowerSegment,
		MemberCenter,
		MemberWeb,
		Perpedicular,
		Perpendicular,
		Rectangular,
		SecondToCOlorOfFirst,
		UpperSegment,
		Vertically,
	}

	public enum CutOrientation
	{
		Axis,
		CutPlane,
		CutPlaneRotated,
		Perpendicular,
	}

	public enum DistanceComparison
	{
		FlangeCenter,
		Horizontal,
		ProfileCenter,
		Vertical,
	}

	public enum PlateType
	{
		JEL_Frame,
		JEL_Web,
		Plate,
		Stiffener,
		StiffenerHorizontal,
	}

	public enum ItemOrientation
	{
		Bottom,
		CENTER_WEB,
		CENTER_WEBFLANGE,
		LEFT,
		Left,
		RIGHT,
		Right,
		Top,
	}

	public enum EndPlateStiffener
	{
		DOUBLE,
		EPS_A,
		EPS_B,
		EPS_NONE,
		NO,
		YES,
	}

	public enum AlignmentType
	{
		Above,
		None,

		// The same codes under the names the member writer stores: aligned with a plate, or along the local Y axis.
		AlignedWith = Above,
		YAxisLocal = None,
	}

	public enum ePurpose
	{
		PP0,
		PP1,
		PP2,
		PP3,
	}

	public enum ConnectedToType
	{
		BasePlate,
		BottomOrTop,
		BottomPlate,
		ConnectingFlange,
		ConnectingPlate,
		ExistBaseMetal,
		ExistSplicePlate,
		Flange,
		FlangeWeb,
		Flanges,
		Member,
		Plate,
		Substructure,
	}

	public enum PlacementDefinitionType
	{
		AxisX,
		By2Angles,
		ByBeginOffset,
		ByEndOffset,
		DirAndLength,
		PlaneXZ,
		Point3D,
		Projecting,
		StandardMemberGeometry,
		TwoPoints,
		ByAngles,
		ByAnglesAndLocalAxis,
	}

	public enum MemberRelatedTo
	{
		Center,
		Joint,
		JointPlane,
		Left,
		Member,
		OtherMember,
		Plate,
		Right,
		ConnectionPlates,
		MemberPlates,
		Members,
	}

	public enum GeneralWeldPlacement
	{
		Edge,
		InWorkshop,
		OnSite,
		Plane,
	}

	public enum TimberTonguePlateType
	{
		Tabs,
		Tongue,
		WithPlate,
		WithoutPlate,
	}

	public enum TimberInsertedPlateType
	{
		Double,
		Single,
		WithPlate,
		WithoutPlate,
	}

	public enum TimberGussetPlateType
	{
		SinglePlate,
		TopTension,
		TwoPlates,
		Web,
	}

	public enum TimberConnectedToType
	{
		AddedMember,
		Flange,
		None,
		Plate,
		Side,
		TopAndBottom,
		Unspecified,
		Web,
	}

	public enum StubProfileType
	{
		AnyProfile,
		AnyShape,
		BoundingBox,
		Circular,
		CrossSection,
		IProfile,
		IShape,
		ISymetric,
		ISymetricProfile,
	}

	public enum GussetNotchType
	{
		BottomLeft,
		BottomRight,
		NotSelected,
		NotchLNesimetric,
		NotchLSimetric,
		NotchNone,
		NotchRectangulare,
		NotchUniversal,
		TopLeft,
		TopRight,
	}

	public enum ForcesIn
	{
		Beam3rd,
		BeamCU,
		BeamStart,
		Begin,
		Bolt,
		ByConfiguration,
		End,
		FaceBeam,

		/// <summary>In the weld on the face of a connected member.</summary>
		Weld,

		/// <summary>In the node (the theoretical point of the connection).</summary>
		Node,

		/// <summary>At a position along the member.</summary>
		Position,

		/// <summary>In the bolts (<see cref="Bolt"/>).</summary>
		Bolts = Bolt,
	}

	public enum CoordinateSystemType
	{
		GLOBAL,
		LOCAL,
		Local,
		TeklaWorkPlane,
	}

	public enum ReinforcementShapeType
	{
		L,
		Straight,
		U,
	}

	public enum InstallationProcessType
	{
		Bolt,
		Cast,
		Grouted,
		// The names 010 reads them by: an anchor set in a drilled hole, or cast in situ.
		SetInDrilledHole = Bolt,
		CastInSitu = Cast,
	}

	public enum NvolType
	{
		Cuboid,
		FromMemberIntersection,
	}

	public enum WeldGeometryType
	{
		Continual,
		Intermittent,
	}

}
