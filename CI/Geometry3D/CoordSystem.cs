namespace CI.Geometry3D
{
	/// <summary>
	/// How the local coordinate system of a segment is set.
	/// </summary>
	public abstract class CoordSystem
	{
		/// <summary>The local coordinate system of <paramref name="segment"/>, placed at its start point.</summary>
		public abstract IMatrix44 GetCoordinateSystemMatrix(ISegment3D segment);
	}

	/// <summary>
	/// A local coordinate system given by the directions of its axes.
	/// </summary>
	public interface ICoordSystemByVector
	{
		/// <summary>The coordinate system with these axes placed at <paramref name="origin"/>.</summary>
		IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin);
	}

	/// <summary>
	/// The "Z up" local coordinate system of a segment at its start point: X runs along the segment
	/// (from the start point to the end point; along the tangent at the start of an arc), Y is
	/// horizontal (global Z × X) and Z = X × Y points upwards. For a vertical X, where global Z × X
	/// vanishes, Y is the global Y axis.
	/// </summary>
	public class CoordSystemByZup : CoordSystem
	{
		/// <inheritdoc/>
		public override IMatrix44 GetCoordinateSystemMatrix(ISegment3D segment)
		{
			Vector3D x = GeomOperation.SegmentTangent(segment, 0.0);
			Vector3D y = new Vector3D(0, 0, 1) * x;
			if (y.Magnitude.IsZero())
			{
				y = new Vector3D(0, 1, 0);
			}

			return new Matrix44(segment.StartPoint, x, y);
		}
	}
}
