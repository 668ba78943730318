namespace PrideZa.Connections.PresentationLogic.Scene;

/// <summary>
/// Semantic color slot for connection load glyphs.
/// </summary>
public enum ConnectionLoadColor
{
	/// <summary>Normal load color.</summary>
	Load,

	/// <summary>Color for supported-edge load glyphs.</summary>
	SupportedEdge,

	/// <summary>Grey load color.</summary>
	Grey
}
