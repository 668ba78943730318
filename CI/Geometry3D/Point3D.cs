using CI.DataModel;

namespace CI.Geometry3D
{
	/// <summary>
	/// A point in 3D space. As a model item it is a node of a structural model, held by id.
	/// </summary>
	public class Point3D : ModelItem, IPoint3D
	{
		/// <summary>The point (0, 0, 0).</summary>
		public Point3D()
		{
		}

		/// <summary>A point with the given coordinates.</summary>
		public Point3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		/// <summary>A copy of the coordinates of another point.</summary>
		public Point3D(IPoint3D source)
			: this(source.X, source.Y, source.Z)
		{
		}

		/// <inheritdoc/>
		public double X { get; set; }

		/// <inheritdoc/>
		public double Y { get; set; }

		/// <inheritdoc/>
		public double Z { get; set; }

		/// <summary>The vector from <paramref name="b"/> to <paramref name="a"/>.</summary>
		public static Vector3D operator -(Point3D a, Point3D b)
			=> new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

		/// <inheritdoc/>
		public override string ToString() => $"[{X}; {Y}; {Z}]";
	}
}
