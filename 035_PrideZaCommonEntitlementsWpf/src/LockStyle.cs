namespace PrideZa.Common.Entitlements.Wpf;

/// <summary>How the lock glyph is sized and placed over a locked element.</summary>
public enum LockStyle
{
	/// <summary>The full-size glyph, inset from the bottom right corner of a tile.</summary>
	Tile = 1,

	/// <summary>A small glyph in the top right corner, for property grid rows.</summary>
	PropertyGrid = 2,

	/// <summary>A glyph sized by the height of a ribbon button, in its bottom right corner; also used for any other control.</summary>
	Ribbon = 0,
}
