namespace PrideZa.Geometry;

/// <summary>
/// An affine placement: a local frame given by its origin and three axes in global coordinates.
/// It takes a local point (x, y, z) to <c>Origin + x AxisX + y AxisY + z AxisZ</c>; the axes need not be
/// unit or orthogonal, so it also scales, shears and mirrors.
/// </summary>
public readonly struct Matrix44 : IEquatable<Matrix44>
{
	private Matrix44(Point3D origin, Vector3D axisX, Vector3D axisY, Vector3D axisZ)
	{
		Origin = origin;
		AxisX = axisX;
		AxisY = axisY;
		AxisZ = axisZ;
	}

	/// <summary>The placement that leaves every point where it is.</summary>
	public static Matrix44 Identity { get; } = new(new Point3D(0, 0, 0), new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1));

	/// <summary>Where the local origin lands.</summary>
	public Point3D Origin { get; }

	/// <summary>Where the local unit x direction goes.</summary>
	public Vector3D AxisX { get; }

	public Vector3D AxisY { get; }

	public Vector3D AxisZ { get; }

	/// <summary>The determinant of the linear part; negative for a mirroring placement, zero for a flattening one.</summary>
	public double Determinant33 => AxisX | (AxisY * AxisZ);

	/// <summary>The placement of a frame given by its origin and axes.</summary>
	public static Matrix44 FromAxes(Point3D origin, Vector3D axisX, Vector3D axisY, Vector3D axisZ) => new(origin, axisX, axisY, axisZ);

	/// <summary>
	/// A right-handed orthonormal frame at <paramref name="origin"/> whose z axis is the normalized <paramref name="normal"/>.
	/// Its x axis lies in the global XY plane unless the normal is nearly vertical, where it is taken
	/// perpendicular to the global Y axis instead.
	/// </summary>
	public static Matrix44 FromNormal(Point3D origin, Vector3D normal)
	{
		Vector3D axisZ = normal.Normalize;
		// The arbitrary-axis rule: a normal within 1/64 of the global Z axis leans on Y, any other
		// on Z, so the cross product never comes close to zero.
		Vector3D helper = Math.Abs(axisZ.DirectionX) < 1.0 / 64 && Math.Abs(axisZ.DirectionY) < 1.0 / 64
			? new Vector3D(0, 1, 0)
			: new Vector3D(0, 0, 1);
		Vector3D axisX = (helper * axisZ).Normalize;
		return new Matrix44(origin, axisX, axisZ * axisX, axisZ);
	}

	public static Matrix44 Translation(Vector3D offset) => Identity.WithOrigin(new Point3D(0, 0, 0) + offset);

	public static Matrix44 Translation(double dx, double dy, double dz) => Translation(new Vector3D(dx, dy, dz));

	/// <summary>A right-handed rotation by <paramref name="angle"/> radians about the global Y axis through the origin.</summary>
	public static Matrix44 RotationY(double angle)
	{
		double cos = Math.Cos(angle), sin = Math.Sin(angle);
		return new Matrix44(new Point3D(0, 0, 0), new Vector3D(cos, 0, -sin), new Vector3D(0, 1, 0), new Vector3D(sin, 0, cos));
	}

	/// <summary>A right-handed rotation by <paramref name="angle"/> radians about the global Z axis through the origin.</summary>
	public static Matrix44 RotationZ(double angle)
	{
		double cos = Math.Cos(angle), sin = Math.Sin(angle);
		return new Matrix44(new Point3D(0, 0, 0), new Vector3D(cos, sin, 0), new Vector3D(-sin, cos, 0), new Vector3D(0, 0, 1));
	}

	/// <summary>
	/// A right-handed rotation by <paramref name="angle"/> radians about the line through <paramref name="pivot"/>
	/// along <paramref name="axis"/> (Rodrigues' formula); the pivot stays in place.
	/// </summary>
	public static Matrix44 RotationAround(double angle, Vector3D axis, Point3D pivot)
	{
		Vector3D k = axis.Normalize;
		double cos = Math.Cos(angle), sin = Math.Sin(angle);
		Vector3D Turn(Vector3D v) => v * cos + (k * v) * sin + k * ((k | v) * (1 - cos));
		var rotation = new Matrix44(new Point3D(0, 0, 0), Turn(new Vector3D(1, 0, 0)), Turn(new Vector3D(0, 1, 0)), Turn(new Vector3D(0, 0, 1)));
		// The pivot maps onto itself: origin = pivot - R pivot.
		Vector3D fromOrigin = pivot - new Point3D(0, 0, 0);
		return rotation.WithOrigin(pivot - rotation * fromOrigin);
	}

	/// <summary>The same axes placed at another origin.</summary>
	public Matrix44 WithOrigin(Point3D origin) => new(origin, AxisX, AxisY, AxisZ);

	/// <summary>The local coordinates in this frame of a global point; the inverse of the placement.</summary>
	public Point3D TransformToLCS(Point3D global)
	{
		Vector3D local = TransformToLCS(global - Origin);
		return new Point3D(local.DirectionX, local.DirectionY, local.DirectionZ);
	}

	/// <summary>The components in this frame of a global vector, solved through the inverse of the linear part.</summary>
	public Vector3D TransformToLCS(Vector3D global)
	{
		// The rows of the inverse are the cross products of the other two axes over the
		// determinant; for an orthonormal frame they are the axes themselves.
		double determinant = Determinant33;
		return new Vector3D(
			(global | (AxisY * AxisZ)) / determinant,
			(global | (AxisZ * AxisX)) / determinant,
			(global | (AxisX * AxisY)) / determinant);
	}

	public static Point3D operator *(Matrix44 m, Point3D p) => m.Origin + m * new Vector3D(p.X, p.Y, p.Z);

	/// <summary>Directions are turned and scaled but not moved.</summary>
	public static Vector3D operator *(Matrix44 m, Vector3D v) => m.AxisX * v.DirectionX + m.AxisY * v.DirectionY + m.AxisZ * v.DirectionZ;

	public bool Equals(Matrix44 other) => Origin == other.Origin && AxisX == other.AxisX && AxisY == other.AxisY && AxisZ == other.AxisZ;

	public override bool Equals(object? obj) => obj is Matrix44 other && Equals(other);

	public override int GetHashCode() => HashCode.Combine(Origin, AxisX, AxisY, AxisZ);
}
