using PrideZa.Geometry;

namespace PrideZa.Connections.PresentationLogic.Scene;

/// <summary>
/// Type of load solid displayed in the 3D scene.
/// </summary>
public enum ConnectionLoadGlyphType
{
	/// <summary>
	/// Straight arrow for axial force N.
	/// </summary>
	AxialArrow,

	/// <summary>
	/// Circular arrow for moments Mx, My and Mz.
	/// </summary>
	CircularArrow,

	/// <summary>
	/// Rectangular flat arrow for shear forces Qy and Qz.
	/// </summary>
	FlatArrow,
}

/// <summary>
/// Geometry of a load solid in scene coordinates.
/// </summary>
public readonly record struct ConnectionLoadGlyph(
	ConnectionLoadGlyphType Type,
	Point3D Position,
	Vector3D AxisX,
	Vector3D AxisY,
	Vector3D AxisZ);

/// <summary>
/// Text of a load label and its position.
/// </summary>
public readonly record struct ConnectionLoadLabel(string Text, Point3D Position);
