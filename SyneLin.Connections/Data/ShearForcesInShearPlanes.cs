using System.Collections.Generic;
using CI.Geometry3D;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// The shear force of a connector in each of its shear planes as a vector in global
	/// coordinates, in the order of the shear planes along the connector axis.
	/// </summary>
	public class ShearForcesInShearPlanes : List<Vector3D>
	{
		public ShearForcesInShearPlanes()
		{
		}

		public ShearForcesInShearPlanes(IEnumerable<Vector3D> forces)
			: base(forces)
		{
		}
	}
}
