using CI.DataModel;
using CI.Geometry3D;

namespace CI.StructModel.Loading
{
	/// <summary>
	/// A uniform force per area acting on a planar region, in one load case.
	/// </summary>
	public interface ILoadOnSurface : IModelItem
	{
		/// <summary>The loaded region.</summary>
		IRegion3D Geometry { get; set; }

		/// <summary>The load case of the load.</summary>
		ILoadCase LoadCase { get; set; }

		/// <summary>The coordinate system the components are given in.</summary>
		LoadDirection Direction { get; set; }

		/// <summary>Force per area along X [N/m²].</summary>
		double Fx { get; set; }

		/// <summary>Force per area along Y [N/m²].</summary>
		double Fy { get; set; }

		/// <summary>Force per area along Z [N/m²].</summary>
		double Fz { get; set; }
	}

	/// <summary>A load on a surface.</summary>
	public class LoadOnSurfaceItem : ModelItem, ILoadOnSurface
	{
		/// <inheritdoc/>
		public IRegion3D Geometry { get; set; }

		/// <inheritdoc/>
		public ILoadCase LoadCase { get; set; }

		/// <inheritdoc/>
		public LoadDirection Direction { get; set; }

		/// <inheritdoc/>
		public double Fx { get; set; }

		/// <inheritdoc/>
		public double Fy { get; set; }

		/// <inheritdoc/>
		public double Fz { get; set; }
	}
}
