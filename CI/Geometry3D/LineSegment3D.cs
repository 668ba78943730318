namespace CI.Geometry3D
{
	/// <summary>
	/// A straight segment between two points.
	/// </summary>
	public class LineSegment3D : ILineSegment3D
	{
		/// <summary>A segment between two points. The points are kept, not copied.</summary>
		public LineSegment3D(IPoint3D startPoint, IPoint3D endPoint)
		{
			StartPoint = startPoint;
			EndPoint = endPoint;
		}

		/// <inheritdoc/>
		public IPoint3D StartPoint { get; set; }

		/// <inheritdoc/>
		public IPoint3D EndPoint { get; set; }

		/// <inheritdoc/>
		public CoordSystem LocalCoordinateSystem { get; set; }

		/// <inheritdoc/>
		public bool IsValid() => GeomOperation.IsValid(this);
	}
}
