using System.Windows;
using System.Windows.Media;

#pragma warning disable CA1085, CA1812

namespace PrideZa.Common.Entitlements.Wpf;

/// <summary>The resource dictionary that holds the lock glyph, a 20x20 drawing.</summary>
internal sealed partial class LockGlyph : ResourceDictionary
{
	public LockGlyph()
	{
		// Loads the dictionary's XAML, which must hold a Drawing under the key Glyph.
		InitializeComponent();
	}

	/// <summary>The glyph in its 20x20 design space.</summary>
	public Drawing Drawing => (Drawing)this["Glyph"];
}
