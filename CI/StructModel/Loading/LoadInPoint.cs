using CI.DataModel;
using CI.Geometry3D;

namespace CI.StructModel.Loading
{
	/// <summary>
	/// A force and moment acting at a node, in one load case.
	/// </summary>
	public interface ILoadInPoint : IModelItem
	{
		/// <summary>The node the load acts at.</summary>
		IPoint3D Geometry { get; set; }

		/// <summary>The load case of the load.</summary>
		ILoadCase LoadCase { get; set; }

		/// <summary>The coordinate system the components are given in.</summary>
		LoadDirection Direction { get; set; }

		/// <summary>Force along X [N].</summary>
		double Fx { get; set; }

		/// <summary>Force along Y [N].</summary>
		double Fy { get; set; }

		/// <summary>Force along Z [N].</summary>
		double Fz { get; set; }

		/// <summary>Moment about X [N·m].</summary>
		double Mx { get; set; }

		/// <summary>Moment about Y [N·m].</summary>
		double My { get; set; }

		/// <summary>Moment about Z [N·m].</summary>
		double Mz { get; set; }

		/// <summary>The group of the load's impulse data; loads of group 0 are drawn at a constant size.</summary>
		int ImpulsDataGroup { get; set; }
	}

	/// <summary>A load at a node.</summary>
	public class LoadInPointItem : ModelItem, ILoadInPoint
	{
		/// <inheritdoc/>
		public IPoint3D Geometry { get; set; }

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

		/// <inheritdoc/>
		public double Mx { get; set; }

		/// <inheritdoc/>
		public double My { get; set; }

		/// <inheritdoc/>
		public double Mz { get; set; }

		/// <inheritdoc/>
		public int ImpulsDataGroup { get; set; }
	}
}
