namespace SyneLin.OpenModel.Geometry3D
{
	/// <summary>A direction or offset in global coordinates.</summary>
	public class Vector3D
	{
		public Vector3D()
		{
		}

		public Vector3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
	}
}
