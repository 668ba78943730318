namespace SyneLin.OpenModel.Geometry3D
{
	/// <summary>A named point of the model in global coordinates.</summary>
	public class Point3D : OpenElementId
	{
		public string Name { get; set; }
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
	}
}
