namespace CI.Geometry3D
{
	/// <summary>
	/// A segment of a 3D polyline: a straight line or an arc from its start point to its end point.
	/// </summary>
	public interface ISegment3D
	{
		/// <summary>First point of the segment.</summary>
		IPoint3D StartPoint { get; set; }

		/// <summary>Last point of the segment.</summary>
		IPoint3D EndPoint { get; set; }

		/// <summary>How the local coordinate system of the segment is set; null when none is set.</summary>
		CoordSystem LocalCoordinateSystem { get; set; }

		/// <summary>True when the segment has a length and its points are numbers.</summary>
		bool IsValid();
	}

	/// <summary>
	/// A straight segment.
	/// </summary>
	public interface ILineSegment3D : ISegment3D
	{
	}

	/// <summary>
	/// A circular arc given by its start point, a point in between and its end point.
	/// </summary>
	public interface IArcSegment3D : ISegment3D
	{
		/// <summary>A point of the arc between its start and end points.</summary>
		IPoint3D IntermedPoint { get; set; }

		/// <summary>
		/// Writes the centre of the arc into <paramref name="centre"/>. False, leaving it as it was,
		/// when the three points lie on one line within <paramref name="tolerance"/>.
		/// </summary>
		bool GetCentrePoint(ref IPoint3D centre, double tolerance);

		/// <summary>Radius of the arc.</summary>
		double GetRadius();

		/// <summary>Unit vector from the centre to the start point: the X axis of the arc's plane.</summary>
		Vector3D GetVectorX();

		/// <summary>
		/// Unit vector in the arc's plane, perpendicular to <see cref="GetVectorX"/>, pointing the
		/// way the arc runs from its start point.
		/// </summary>
		Vector3D GetVectorY();
	}
}
