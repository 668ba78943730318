using System.Collections.Generic;
using CI.Geometry3D;

namespace PrideZa.ConnectionCheck.ConcreteBlocks.ConcreteCone
{
	/// <summary>
	/// The anchors that break one edge of a concrete block out together in shear, with the projected
	/// area of their breakout on the block's side face (Avc) and the shear each anchor carries, by
	/// load case id and anchor id (global coordinates, newtons).
	/// </summary>
	public class ShearBreakoutAreaSegmentAnchorGroup
	{
		public ShearBreakoutAreaSegmentAnchorGroup()
		{
			AnchorIds = new List<int>();
			LoadCaseAnchorShearForces = new Dictionary<int, IDictionary<int, Vector3D>>();
		}

		public double AvcArea { get; set; }

		public IList<int> AnchorIds { get; set; }

		public IDictionary<int, IDictionary<int, Vector3D>> LoadCaseAnchorShearForces { get; set; }
	}
}
