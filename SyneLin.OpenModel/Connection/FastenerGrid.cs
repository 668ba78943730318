using System.Xml.Serialization;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>Base of the grids of fasteners: positions in a local system and the parts they join.</summary>
	[XmlInclude(typeof(BoltGrid))]
	[XmlInclude(typeof(AnchorGrid))]
	[XmlInclude(typeof(PinGrid))]
	public abstract class ConnectorGrid : OpenElementId
	{
		public string Name { get; set; }
		public string OriginalModelId { get; set; }
		public Point3D Origin { get; set; }
		public Vector3D AxisX { get; set; }
		public Vector3D AxisY { get; set; }
		public Vector3D AxisZ { get; set; }
		public List<Point3D> Positions { get; set; } = new List<Point3D>();
		public double Length { get; set; }
		public List<ReferenceElement> ConnectedParts { get; set; } = new List<ReferenceElement>();
	}

	/// <summary>A grid of bolts of one assembly.</summary>
	[XmlInclude(typeof(AnchorGrid))]
	public class BoltGrid : ConnectorGrid
	{
		public ReferenceElement BoltAssembly { get; set; }
		public bool ShearInThread { get; set; }
		public BoltShearType BoltInteraction { get; set; }
	}

	/// <summary>A grid of anchors into a concrete block.</summary>
	public class AnchorGrid : BoltGrid
	{
		public ReferenceElement ConcreteBlock { get; set; }
		public AnchorType AnchorType { get; set; }
		public double AnchoringLength { get; set; }
		public double HookLength { get; set; }
		public double WasherSize { get; set; }
	}

	/// <summary>A grid of pins.</summary>
	public class PinGrid : ConnectorGrid
	{
		public ReferenceElement Pin { get; set; }
		public bool IsReplaceable { get; set; }
	}
}
