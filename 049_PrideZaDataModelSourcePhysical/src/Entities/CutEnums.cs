namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// The orientation of a cut relative to the cutting object.
/// </summary>
public enum CutOrientation
{
	ClockwiseRotatedProfile,
	VerticalProfile,
	SameAsElementAxis,
	CutLeft,
	CutBottom,
	WorkPlane,
}

/// <summary>
/// How a member is cut by another object.
/// </summary>
public enum CutMethod
{
	Not_defined,
	Cut,
	Ground,
	Rolled,
}

/// <summary>
/// The end of the modified member a cut applies to.
/// </summary>
public enum CutPart
{
	None,
	Start,
	End,
}

/// <summary>
/// Which plane of the cutting member the cut is made on: the nearer or the farther.
/// </summary>
public enum DistanceComparison
{
	None,
	Less,
	Greater,
}
