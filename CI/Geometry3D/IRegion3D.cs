using System.Collections.Generic;

namespace CI.Geometry3D
{
	/// <summary>
	/// A planar region: a closed outline with closed openings inside it.
	/// </summary>
	public interface IRegion3D
	{
		/// <summary>The outer boundary.</summary>
		IPolyLine3D Outline { get; set; }

		/// <summary>The boundaries of the holes.</summary>
		IList<IPolyLine3D> Openings { get; }

		/// <summary>Number of openings.</summary>
		int OpeningsCount { get; }
	}
}
