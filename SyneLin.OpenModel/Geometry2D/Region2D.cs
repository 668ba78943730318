using System.Xml.Serialization;

namespace SyneLin.OpenModel.Geometry2D
{
	/// <summary>A point in the plane of a region.</summary>
	public class Point2D
	{
		public double X { get; set; }
		public double Y { get; set; }
	}

	/// <summary>Base of the segments of a 2D polyline; each segment runs from the end of the previous one.</summary>
	[XmlInclude(typeof(LineSegment2D))]
	public abstract class Segment2D
	{
		public Point2D EndPoint { get; set; }
	}

	/// <summary>A straight segment to <see cref="Segment2D.EndPoint"/>.</summary>
	public class LineSegment2D : Segment2D
	{
	}

	/// <summary>A polyline from <see cref="StartPoint"/> through the ends of its segments.</summary>
	public class PolyLine2D
	{
		public Point2D StartPoint { get; set; }
		public List<Segment2D> Segments { get; set; } = new List<Segment2D>();
	}

	/// <summary>A planar region: an outline with openings.</summary>
	public class Region2D
	{
		public PolyLine2D Outline { get; set; }
		public List<PolyLine2D> Openings { get; set; } = new List<PolyLine2D>();
	}
}
