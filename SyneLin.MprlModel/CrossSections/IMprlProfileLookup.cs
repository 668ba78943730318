using System;

namespace SyneLin.MprlModel
{
	/// <summary>
	/// Finds a rolled profile of the material and profile library by its name, for code that cannot see
	/// the library manager itself (CI's CssFactory builds pairs and boxes of rolled profiles given by name).
	/// </summary>
	public interface IMprlProfileLookup
	{
		/// <summary>
		/// The library cross-section named <paramref name="name"/> (the one with id <paramref name="id"/> when
		/// that is not empty); null when the library holds none. Its Dimension is the ICssDimension* of its type.
		/// </summary>
		CrossSections.IMprlCrossSection GetCrossSection(string name, Guid id);
	}
}
