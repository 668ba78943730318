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
