using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A straight line of a weld, from <see cref="Start"/> to <see cref="End"/>. A value held by welds.
/// </summary>
public sealed record WeldLine
{
	public Point3D Start { get; init; }

	public Point3D End { get; init; }

	/// <summary>
	/// Gets the side of the edge the weld lies on, when the source gives it.
	/// </summary>
	public Vector3D? SideNormal { get; init; }
}

/// <summary>
/// How the segments of an intermittent weld are laid on the two sides of the edge.
/// </summary>
public enum WeldIntermittentPattern
{
	/// <summary>No pattern stated: the weld is converted as continuous.</summary>
	None,

	/// <summary>The exchange model's name of <see cref="None"/>; the source converter maps to it.</summary>
	NoneType = None,
	Chain,
	Staggered,
}
