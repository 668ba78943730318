namespace CI.Geometry3D
{
	/// <summary>
	/// A circular arc through three points: start, a point in between and end.
	/// </summary>
	public class ArcSegment3D : IArcSegment3D
	{
		/// <summary>The arc from <paramref name="startPoint"/> through <paramref name="intermedPoint"/> to <paramref name="endPoint"/>.</summary>
		public ArcSegment3D(IPoint3D startPoint, IPoint3D intermedPoint, IPoint3D endPoint)
		{
			StartPoint = startPoint;
			IntermedPoint = intermedPoint;
			EndPoint = endPoint;
		}

		/// <summary>A copy of another arc, with copies of its points.</summary>
		public ArcSegment3D(IArcSegment3D source)
			: this(new Point3D(source.StartPoint), new Point3D(source.IntermedPoint), new Point3D(source.EndPoint))
		{
			LocalCoordinateSystem = source.LocalCoordinateSystem;
		}

		/// <inheritdoc/>
		public IPoint3D StartPoint { get; set; }

		/// <inheritdoc/>
		public IPoint3D IntermedPoint { get; set; }

		/// <inheritdoc/>
		public IPoint3D EndPoint { get; set; }

		/// <inheritdoc/>
		public CoordSystem LocalCoordinateSystem { get; set; }

		/// <inheritdoc/>
		public bool IsValid() => GeomOperation.IsValid(this);

		/// <inheritdoc/>
		public bool GetCentrePoint(ref IPoint3D centre, double tolerance)
		{
			if (!ArcGeometry.TryCentre(this, tolerance, out Point3D c))
			{
				return false;
			}

			centre = c;
			return true;
		}

		/// <inheritdoc/>
		public double GetRadius() => ArcGeometry.Of(this).Radius;

		/// <inheritdoc/>
		public Vector3D GetVectorX() => ArcGeometry.Of(this).AxisX;

		/// <inheritdoc/>
		public Vector3D GetVectorY() => ArcGeometry.Of(this).AxisY;
	}
}
