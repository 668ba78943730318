using System.Xml.Serialization;

namespace SyneLin.OpenModel.Geometry3D
{
	/// <summary>Base of the segments of lines in 3D; its points are references to <see cref="Point3D"/>.</summary>
	[XmlInclude(typeof(LineSegment3D))]
	[XmlInclude(typeof(ArcSegment3D))]
	public abstract class Segment3D : OpenElementId
	{
		public ReferenceElement StartPoint { get; set; }
		public ReferenceElement EndPoint { get; set; }
		public CoordSystem LocalCoordinateSystem { get; set; }
	}

	/// <summary>A straight segment.</summary>
	public class LineSegment3D : Segment3D
	{
	}

	/// <summary>A circular arc through its start point, <see cref="Point"/> and its end point.</summary>
	public class ArcSegment3D : Segment3D
	{
		public ReferenceElement Point { get; set; }
	}

	/// <summary>A chain of segments.</summary>
	public class PolyLine3D : OpenElementId
	{
		public List<ReferenceElement> Segments { get; set; } = new List<ReferenceElement>();
	}

	/// <summary>A planar region given by its outline and openings.</summary>
	public class Region3D : OpenElementId
	{
		public ReferenceElement Outline { get; set; }
		public List<ReferenceElement> Openings { get; set; } = new List<ReferenceElement>();
	}
}
