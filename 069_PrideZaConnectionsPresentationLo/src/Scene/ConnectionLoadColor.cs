namespace PrideZa.Connections.PresentationLogic.Scene;

/// <summary>
/// Semantic color slot for connection load glyphs.
/// </summary>
public enum ConnectionLoadColor
{
	/// <summary>Normal load color.</summary>
	Load,

	/// <summary>Color for the load glyphs of a bearing member.</summary>
	Bearing,

	/// <summary>Grey load color.</summary>
	Grey
}
