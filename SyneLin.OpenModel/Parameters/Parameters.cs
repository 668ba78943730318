namespace SyneLin.OpenModel.Parameters
{
	/// <summary>Kind of anchor of an anchor grid.</summary>
	public enum AnchorType
	{
		CAST_IN_HEAD,
		CAST_IN_WASHER,
		CAST_IN_REND_WASHER,
		CAST_IN_HOOK,
		Rod,
		Other,
		General,
		Generic,
		Stud,
		Hook,
		Reinforcement,
		CircularPlate,
		RectangularPlate,
		WasherPlateRound,
		WasherPlateSquare,
	}

	/// <summary>How shear is carried by the bolts of a grid and shared among the plates they pass through.</summary>
	public enum BoltShearType
	{
		Single,
		WITHOUT_SPECIAL,
		BEARING,
		FRICTION,
		RespectAllPlates,
		RespectOnlyActiveGroup,
		ThroughFlange,
		ThroughPlate,
	}

	/// <summary>How the positions of a polar grid are given.</summary>
	public enum PolarInputType
	{
		ByCount,
		ByWidth,
		ByDistances,
		ByAngle,
		COUNT,
		ANGLES,
		Numbers,
		Angles,
		CountAndRadii,
		RadiiAndAngles,
	}
}

namespace SyneLin.OpenModel.Parameters
{
	/// <summary>What the positions of a grid or an operation are measured from.</summary>
	public enum PositionRelatedTo
	{
		Center,
		Top,
		Bottom,
		BottomLeft,
		Rectangle,
		AnchorZone,
		BoltRow,
		BottomOfPlate,
		BottomSteelOfFlange,
		FirstMember,
		Member,
		Workplane,
		PositionRelatedToUpperSide,
		PLATE,
		MEMBER,
	}

	/// <summary>How the positions of a grid of fasteners are given.</summary>
	public enum CoordinateSystemMethod
	{
		Orthogonal,
		Polar,
		Normal,
		Radius,
		Coordinates,
		PlateBased,
		POLAR = Polar,
	}

	/// <summary>Layout of the rows and columns of a grid of connectors.</summary>
	public enum ConnectorGridType
	{
		UnspecifiedValue,
		None,
		Left,
		Middle,
		Right,
		Custom,
		Rows,
		Columns,
		OddRow,
		OddColumn,
	}
}
