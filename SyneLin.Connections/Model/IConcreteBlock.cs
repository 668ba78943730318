using CI.Geometry3D;
using CI.StructModel.Libraries.Material;

namespace SyneLin.Connections.Model
{
	/// <summary>A concrete block (foundation) with its top outline and depth.</summary>
	public interface IConcreteBlock : IConnectionPart
	{
		/// <summary>Same as <see cref="IConnectionPart.UniqueId"/>.</summary>
		int Id { get; }

		/// <summary>Outline of the block's top surface in global coordinates.</summary>
		IRegion3D Geometry { get; }

		/// <summary>The block's coordinate system: XY in the top surface, Z up out of the concrete.</summary>
		IMatrix44 LCS { get; }

		double Depth { get; }

		IMatConcrete Material { get; }

		/// <summary>Number of surfaces a base plate can stand on.</summary>
		int GetSurfaceCount();

		/// <summary>The coordinate system of the surface with the index (XY in the surface, Z out of the block).</summary>
		IMatrix44 GetSelectedSurfaceLCS(int surfaceIndex);
	}
}
