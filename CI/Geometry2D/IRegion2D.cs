using System.Collections.Generic;

namespace CI.Geometry2D
{
	/// <summary>
	/// A 2D region: a closed outline with closed openings inside it.
	/// </summary>
	public interface IRegion2D
	{
		/// <summary>The outer boundary.</summary>
		IPolyLine2D Outline { get; set; }

		/// <summary>The boundaries of the holes.</summary>
		IList<IPolyLine2D> Openings { get; }
	}
}
