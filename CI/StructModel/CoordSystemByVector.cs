using CI.Geometry3D;

namespace CI.StructModel
{
	/// <summary>
	/// A local coordinate system given by the directions of its three axes.
	/// </summary>
	public class CoordSystemByVector : CoordSystem, ICoordSystemByVector
	{
		/// <summary>The global axes.</summary>
		public CoordSystemByVector()
			: this(new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1))
		{
		}

		/// <summary>A system with the given axes.</summary>
		public CoordSystemByVector(Vector3D vecX, Vector3D vecY, Vector3D vecZ)
		{
			VecX = vecX;
			VecY = vecY;
			VecZ = vecZ;
		}

		/// <summary>Direction of the local X axis.</summary>
		public Vector3D VecX { get; set; }

		/// <summary>Direction of the local Y axis.</summary>
		public Vector3D VecY { get; set; }

		/// <summary>Direction of the local Z axis.</summary>
		public Vector3D VecZ { get; set; }

		/// <summary>The system placed at the start point of the segment; the axes don't depend on the segment.</summary>
		public override IMatrix44 GetCoordinateSystemMatrix(ISegment3D segment)
			=> GetCoordinateSystemMatrix(segment.StartPoint);

		/// <inheritdoc/>
		public IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin)
			=> new Matrix44(origin, VecX.Normalize, VecY.Normalize, VecZ.Normalize);
	}
}
