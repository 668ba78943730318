using CI.DataModel;
using CI.Geometry3D;
using CI.StructModel.Libraries.CrossSection;

namespace CI.StructModel.Structure
{
	/// <summary>
	/// A one-dimensional element of a member: one straight or curved segment with its cross-sections
	/// at both ends, its eccentricities and its rotation about the own axis.
	/// </summary>
	public interface IElement1D : IModelItem
	{
		/// <summary>The segment of the element; its local coordinate system is the element's.</summary>
		ISegment3D LineSegment { get; set; }

		/// <summary>The cross-section at the start.</summary>
		ICrossSection CrossSectionBegin { get; set; }

		/// <summary>The cross-section at the end; the same as at the start for a prismatic element.</summary>
		ICrossSection CrossSectionEnd { get; set; }

		/// <summary>The point of the cross-section that lies on the segment.</summary>
		CardinalPoints CardinalPoints { get; set; }

		/// <summary>Eccentricity of the start.</summary>
		Eccentricity EccentricityBegin { get; set; }

		/// <summary>Eccentricity of the end.</summary>
		Eccentricity EccentricityEnd { get; set; }

		/// <summary>The coordinate system the eccentricities are given in.</summary>
		EccentricityReference EccentricityReference { get; set; }

		/// <summary>Rotation of the cross-section about the element's axis [rad].</summary>
		double RotationRx { get; set; }
	}

	/// <summary>
	/// A one-dimensional element.
	/// </summary>
	public class Element1DItem : ModelItem, IElement1D
	{
		/// <inheritdoc/>
		public ISegment3D LineSegment { get; set; }

		/// <inheritdoc/>
		public ICrossSection CrossSectionBegin { get; set; }

		/// <inheritdoc/>
		public ICrossSection CrossSectionEnd { get; set; }

		/// <inheritdoc/>
		public CardinalPoints CardinalPoints { get; set; }

		/// <inheritdoc/>
		public Eccentricity EccentricityBegin { get; set; } = new Eccentricity();

		/// <inheritdoc/>
		public Eccentricity EccentricityEnd { get; set; } = new Eccentricity();

		/// <inheritdoc/>
		public EccentricityReference EccentricityReference { get; set; }

		/// <inheritdoc/>
		public double RotationRx { get; set; }
	}

	/// <summary>
	/// The offset of an element end from its segment.
	/// </summary>
	public class Eccentricity
	{
		/// <summary>No offset.</summary>
		public Eccentricity()
		{
		}

		/// <summary>The offset <paramref name="vector"/>.</summary>
		public Eccentricity(Vector3D vector)
		{
			Vector = vector;
		}

		/// <summary>The offset [m], in the system of the element's <see cref="IElement1D.EccentricityReference"/>.</summary>
		public Vector3D Vector { get; set; }
	}

	/// <summary>Point of the cross-section that lies on the element's segment.</summary>
	public enum CardinalPoints
	{
		CenterMiddle,
		LeftBottom,
		LeftMiddle,
		LeftTop,
		MiddleBottom,
		MiddleTop,
		RightBottom,
		RightMiddle,
		RightTop,
		Top21,
		Top22,
		Top23,
		Top31,
		Top32,
	}

	/// <summary>Coordinate system the eccentricities of an element are given in.</summary>
	public enum EccentricityReference
	{
		/// <summary>The local system of the element's section.</summary>
		SectionLocalSystem,

		/// <summary>The system the member is specified in.</summary>
		MemberSpecificationSystem,

		/// <summary>The global system.</summary>
		GlobalCoordinateSystem,
	}
}
