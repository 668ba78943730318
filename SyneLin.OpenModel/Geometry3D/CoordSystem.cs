using System.Xml.Serialization;

namespace SyneLin.OpenModel.Geometry3D
{
	/// <summary>Base of the ways a local coordinate system is given.</summary>
	[XmlInclude(typeof(CoordSystemByVector))]
	[XmlInclude(typeof(CoordSystemByPoint))]
	public abstract class CoordSystem
	{
	}

	/// <summary>A local coordinate system given by its three axes.</summary>
	public class CoordSystemByVector : CoordSystem
	{
		public Vector3D VecX { get; set; }
		public Vector3D VecY { get; set; }
		public Vector3D VecZ { get; set; }
	}

	/// <summary>A local coordinate system given by a point that fixes the direction of one of its planes.</summary>
	public class CoordSystemByPoint : CoordSystem
	{
		public Point3D Point { get; set; }
		public Plane InPlane { get; set; }
	}

	/// <summary>Plane of a local coordinate system.</summary>
	public enum Plane
	{
		XY,
		XZ,
		YZ,
	}
}
