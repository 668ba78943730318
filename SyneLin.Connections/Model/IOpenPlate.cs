using CI.Geometry3D;
using CI.StructModel.Libraries.Material;

namespace SyneLin.Connections.Model
{
	/// <summary>A plate as the checks read it: its id, thickness, material and outline.</summary>
	public interface IOpenPlate
	{
		int UniqueId { get; }

		string Name { get; }

		double Thickness { get; }

		IMaterial Material { get; }

		/// <summary>Outline and openings in the plate's LCS.</summary>
		IRegion3D Geometry { get; }

		/// <summary>The plate's coordinate system: X and Y in the middle plane, Z across the thickness.</summary>
		IMatrix44 LCS { get; }
	}
}
