using System.Collections.Generic;
using CI.DataModel;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material;

namespace CI.StructModel.Structure
{
	/// <summary>
	/// A two-dimensional element: a planar region of constant thickness.
	/// </summary>
	public interface IElement2D : IModelItem
	{
		/// <summary>The region of the element's mid-surface.</summary>
		IRegion3D GeometricRegion { get; set; }

		/// <summary>Thickness [m].</summary>
		double Thickness { get; set; }

		/// <summary>Offset of the mid-surface along the local Z axis [m].</summary>
		double EccentricityZ { get; set; }

		/// <summary>The material.</summary>
		IMaterial Material { get; set; }

		/// <summary>How the element carries its loads.</summary>
		Element2DType ElementType { get; set; }
	}

	/// <summary>How a two-dimensional element carries its loads.</summary>
	public enum Element2DType
	{
		/// <summary>Bending out of its plane.</summary>
		Plate,

		/// <summary>Bending and membrane forces.</summary>
		Shell,

		/// <summary>Membrane forces in its plane.</summary>
		Wall,
	}

	/// <summary>
	/// A two-dimensional element.
	/// </summary>
	public class Element2DItem : ModelItem, IElement2D
	{
		/// <inheritdoc/>
		public IRegion3D GeometricRegion { get; set; }

		/// <inheritdoc/>
		public double Thickness { get; set; }

		/// <inheritdoc/>
		public double EccentricityZ { get; set; }

		/// <inheritdoc/>
		public IMaterial Material { get; set; }

		/// <inheritdoc/>
		public Element2DType ElementType { get; set; }
	}

	/// <summary>
	/// A two-dimensional member: plates or walls made of two-dimensional elements.
	/// </summary>
	public interface IMember2D : IModelItem
	{
		/// <summary>The elements of the member.</summary>
		IList<IElement2D> Elements2D { get; }
	}

	/// <summary>
	/// A two-dimensional member.
	/// </summary>
	public class Member2DItem : ModelItem, IMember2D
	{
		/// <inheritdoc/>
		public IList<IElement2D> Elements2D { get; } = new List<IElement2D>();
	}

}
