using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>A concrete block under a base plate, <see cref="Height"/> deep.</summary>
	public class ConcreteBlockData : OpenElementId
	{
		public string Name { get; set; }
		public string OriginalModelId { get; set; }
		public ReferenceElement Material { get; set; }
		/// <summary>Depth of the block, along its local z-axis.</summary>
		public double Height { get; set; }

		/// <summary>Size of the block in plan along its local y-axis.</summary>
		public double Length { get; set; }

		/// <summary>Size of the block in plan along its local x-axis.</summary>
		public double Width { get; set; }
		public Point3D Origin { get; set; }
		public Vector3D AxisX { get; set; }
		public Vector3D AxisY { get; set; }
		public Vector3D AxisZ { get; set; }

		/// <summary>The size of the block in plan: (along y, along x).</summary>
		public (double, double) GetPlanSize() => (Length, Width);
	}
}
