using System.Collections.Generic;
using CI.Geometry3D;

namespace PrideZa.SteelCommon.Scene3D.Dimensions;

/// <summary>
/// Chains of points measured along the X axis of <see cref="ConnectionDimension.LCS"/>: each chain is one
/// layer of the dimension, its consecutive points (ordered along X) bound the measured segments.
/// </summary>
public sealed class LinearDimension : ConnectionDimension
{
	/// <summary>
	/// The chains are kept as given, not copied.
	/// </summary>
	public LinearDimension(IList<IList<IPoint3D>> dimensionGeometry)
	{
		DimensionGeometry = dimensionGeometry;
	}

	/// <summary>
	/// The point chains, one per layer, the first layer nearest the measured points.
	/// </summary>
	public IList<IList<IPoint3D>> DimensionGeometry { get; }
}
