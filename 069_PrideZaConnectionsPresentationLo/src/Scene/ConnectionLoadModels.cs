using PrideZa.Geometry;

namespace PrideZa.Connections.PresentationLogic.Scene;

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
