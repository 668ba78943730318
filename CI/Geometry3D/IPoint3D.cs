namespace CI.Geometry3D
{
	/// <summary>
	/// A point in 3D space.
	/// </summary>
	public interface IPoint3D
	{
		/// <summary>X coordinate.</summary>
		double X { get; set; }

		/// <summary>Y coordinate.</summary>
		double Y { get; set; }

		/// <summary>Z coordinate.</summary>
		double Z { get; set; }
	}
}
