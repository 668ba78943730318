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

	/// <summary>The name the WPF load renderer (113) reads the bearing slot under: the supporting member.</summary>
	Support = Bearing,

	/// <summary>Grey load color.</summary>
	Grey
}
