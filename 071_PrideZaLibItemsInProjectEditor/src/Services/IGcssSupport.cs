using PrideZa.LibItemsInProjectEditor.Controls;

namespace PrideZa.LibItemsInProjectEditor.Services
{
	/// <summary>General cross-sections in the editor: their own editor and the material new parts get.</summary>
	public interface IGcssSupport
	{
		/// <summary>The steel material the parts of a general section taken from the library get.</summary>
		int DefaultSteelMaterialId { get; }

		/// <summary>Edits the general section and its part materials; null when cancelled.</summary>
		EditButtonPropertyValue? Edit(EditButtonPropertyValue data);
	}
}
