using System.Xml.Serialization;
using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>A weld of a connection: its geometry, size, type, material and the parts it joins.</summary>
	public class WeldData : OpenElementId
	{
		public string Name { get; set; }
		public string OriginalModelId { get; set; }
		public string SourceTypeName { get; set; }
		public double Thickness { get; set; }
		public WeldType WeldType { get; set; }
		public ReferenceElement Material { get; set; }
		public List<WeldGeometryData> Geometry { get; set; } = new List<WeldGeometryData>();
		public List<ReferenceElement> ConnectedParts { get; set; } = new List<ReferenceElement>();
		public ReferenceElement EdgePart { get; set; }
		public WeldIntermittentData Intermittent { get; set; }
	}

	/// <summary>Base of the pieces of a weld's geometry.</summary>
	[XmlInclude(typeof(WeldLineData))]
	[XmlInclude(typeof(WeldPointData))]
	public abstract class WeldGeometryData
	{
	}

	/// <summary>A weld along a line; <see cref="SideNormal"/> tells on which side of the joined parts it lies.</summary>
	public class WeldLineData : WeldGeometryData
	{
		public Point3D Start { get; set; }
		public Point3D End { get; set; }
		public Vector3D SideNormal { get; set; }
	}

	/// <summary>A weld at one point (a spot or plug weld).</summary>
	public class WeldPointData : WeldGeometryData
	{
		public Point3D Position { get; set; }
	}

	/// <summary>Intermittent weld: segments of <see cref="Length"/> every <see cref="Pitch"/>.</summary>
	public class WeldIntermittentData
	{
		public WeldIntermittentPattern Pattern { get; set; }
		public double Length { get; set; }
		public double Pitch { get; set; }
	}

	/// <summary>Size and type of a weld that a cut makes.</summary>
	public class WeldDefinition
	{
		public WeldType WeldType { get; set; }
		public double Thickness { get; set; }
	}

	public enum WeldIntermittentPattern
	{
		NoneType,
		Chain,
		Staggered,
	}

	public enum WeldType
	{
		NotSpecified,
		Fillet,
		Butt,
		Bevel,
		Paired,
		Plug,
		Tack,
		Spot,
		Intermittent,
		FilletWithHoles,
		TackHoles,
		DoubleFillet,
		FullPenetration,
		PartialPenetration,
	}
}
