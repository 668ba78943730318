using System.Collections.Generic;
using CI.Geometry3D;

namespace PrideZa.SteelCommon.Scene3D.Dimensions;

public abstract class ConnectionDimension
{
	/// <summary>
	/// Every dimension starts with position 0.08 and extension line offset 0.015. Both can be
	/// changed afterwards.
	/// </summary>
	protected ConnectionDimension()
	{
		this.DimensionPosition = 0.08;
		this.ExtensionLineOffset = 0.015;
	}

	/// <summary>
	/// Not set by the constructor, so it stays unassigned until a caller sets it.
	/// </summary>
	public IMatrix44 LCS { get; set; }

	/// <summary>
	/// Distance from the reference points to the dimension line.
	/// </summary>
	/// <value>The dimension position.</value>
	public double DimensionPosition { get; set; }

	/// <summary>
	/// Distance from the dimension line to a starting point of the extended line (small cross).
	/// </summary>
	/// <value>Extension line offset.</value>
	public double ExtensionLineOffset { get; set; }

	/// <summary>
	/// True to place the dimension line on the negative side of the LCS Y axis.
	/// </summary>
	public bool OppositeSide { get; set; }

	/// <summary>
	/// Points the dimension line must be kept clear of; null counts as none.
	/// </summary>
	public IList<IPoint3D>? CollisionPoints { get; set; }
}
