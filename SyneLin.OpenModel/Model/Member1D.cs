using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Model
{
	/// <summary>A 1D member: a chain of <see cref="Element1D"/> with its section, placement and eccentricities.</summary>
	public class Member1D : OpenElementId
	{
		public string Name { get; set; }
		public List<ReferenceElement> Elements1D { get; set; } = new List<ReferenceElement>();
		public ReferenceElement CrossSection { get; set; }
		public ReferenceElement Taper { get; set; }
		public Alignment Alignment { get; set; }
		public InsertionPoints InsertionPoint { get; set; }
		public Vector3D EccentricityBegin { get; set; }
		public Vector3D EccentricityEnd { get; set; }
		public EccentricityReference EccentricityReference { get; set; }
		public bool MirrorY { get; set; }
		public bool MirrorZ { get; set; }
	}

	/// <summary>One element of a 1D member: a segment with its sections at both ends.</summary>
	public class Element1D : OpenElementId
	{
		public string Name { get; set; }
		public ReferenceElement Segment { get; set; }
		public ReferenceElement CrossSectionBegin { get; set; }
		public ReferenceElement CrossSectionEnd { get; set; }
		public double RotationRx { get; set; }
	}

	/// <summary>A part of a tapered member between two relative positions.</summary>
	public class Span : OpenElementId
	{
		public double StartPosition { get; set; }
		public double EndPosition { get; set; }
		public ReferenceElement StartCrossSection { get; set; }
		public ReferenceElement EndCrossSection { get; set; }
	}

	/// <summary>The spans of a tapered member.</summary>
	public class Taper : OpenElementId
	{
		public List<ReferenceElement> Spans { get; set; } = new List<ReferenceElement>();
	}

	/// <summary>Kind of a 1D member.</summary>
	public enum Member1DType
	{
		Beam1D,
		Truss1D,
		Beam = Beam1D,
	}

	/// <summary>Where a member lies relative to its reference line.</summary>
	public enum Alignment
	{
		CenterOfGravity,
		AboveAxes,
		BelowAxes,
		LeftOfAxes,
		RightOfAxes,
		LeftTopCorner,
		RightTopCorner,
		MidLeft,
		MidRight,
		Undefined,
	}

	/// <summary>Point of the cross-section that lies on the member's reference line.</summary>
	public enum InsertionPoints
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

		// The same points by their other names.
		MiddleCenter = CenterMiddle,
		Axis = CenterMiddle,
		BottomLeft = LeftBottom,
		MiddleLeft = LeftMiddle,
		TopLeft = LeftTop,
		BottomCenter = MiddleBottom,
		TopCenter = MiddleTop,
		BottomRight = RightBottom,
		MiddleRight = RightMiddle,
		TopRight = RightTop,
	}

	/// <summary>Coordinate system the eccentricities of a member are given in.</summary>
	public enum EccentricityReference
	{
		/// <summary>The local system of the member's section (its own centre-line, <see cref="Axis"/>).</summary>
		SectionLocalSystem,
		/// <summary>The system the member is specified in.</summary>
		MemberSpecificationSystem,
		GlobalCoordinateSystem,
		Axis = SectionLocalSystem,
	}
}
