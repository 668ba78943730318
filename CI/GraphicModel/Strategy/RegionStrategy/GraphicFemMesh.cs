using System.Collections.Generic;
using CI.Geometry3D;

namespace CI.GraphicModel.Strategy.RegionStrategy
{
	/// <summary>The lines of a finite-element mesh as they are drawn.</summary>
	public class GraphicFemMesh
	{
		/// <summary>The element edges, each once.</summary>
		public IList<ISegment3D> FemMeshSegments { get; } = new List<ISegment3D>();
	}
}
