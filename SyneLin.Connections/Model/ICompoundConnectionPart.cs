using System.Collections.Generic;
using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>A part made of plates in its own coordinate system, such as a member.</summary>
	public interface ICompoundConnectionPart : IConnectionPart
	{
		IMatrix44 LCS { get; }

		/// <summary>The plates of the part by unique id.</summary>
		IDictionary<int, IPlate> Plates { get; }

		/// <summary>A cold-formed part modelled from its uncoiled plates.</summary>
		bool IsUncoiled { get; }
	}
}
