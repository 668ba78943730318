using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>A plate of a connection: an outline in the plane of its local axes, a thickness and a steel.</summary>
	public class PlateData : OpenElementId
	{
		public string Name { get; set; }
		public string OriginalModelId { get; set; }
		public double Thickness { get; set; }
		public ReferenceElement Material { get; set; }
		public Region2D Geometry { get; set; }
		public Point3D Origin { get; set; }
		public Vector3D AxisX { get; set; }
		public Vector3D AxisY { get; set; }
		public Vector3D AxisZ { get; set; }
		public bool IsNegativeObject { get; set; }
	}
}
