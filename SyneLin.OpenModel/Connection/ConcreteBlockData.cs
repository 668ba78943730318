using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>A concrete block under a base plate, <see cref="Height"/> deep.</summary>
	public class ConcreteBlockData : OpenElementId
	{
		public string Name { get; set; }
		public string OriginalModelId { get; set; }
		public ReferenceElement Material { get; set; }
		public double Height { get; set; }
		public Point3D Origin { get; set; }
		public Vector3D AxisX { get; set; }
		public Vector3D AxisY { get; set; }
		public Vector3D AxisZ { get; set; }
	}
}
