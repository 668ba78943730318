namespace PrideZa.Connections.PresentationLogic.Scene;

/// <summary>
/// Per-arrow visual flavor of a connection load glyph.
/// </summary>
public enum ConnectionLoadGlyphType
{
	/// <summary>Glyph type: regular axial force arrow.</summary>
	AxialArrow,

	/// <summary>Glyph type: flat load arrow.</summary>
	FlatArrow,

	/// <summary>Glyph type: circular moment arrow.</summary>
	CircularArrow,

	/// <summary>Glyph type: straight arrow for bolt force vectors.</summary>
	BoltForceArrow,

	/// <summary>The renderer's name (113) of <see cref="AxialArrow"/>.</summary>
	Axial = AxialArrow,

	/// <summary>The renderer's name (113) of <see cref="FlatArrow"/>.</summary>
	FlatArea = FlatArrow,

	/// <summary>The renderer's name (113) of <see cref="BoltForceArrow"/>.</summary>
	BoltForce = BoltForceArrow,
}
