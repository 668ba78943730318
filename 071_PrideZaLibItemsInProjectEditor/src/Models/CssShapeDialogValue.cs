using System.Collections.Generic;
using PrideZa.CssShapes.Models;

namespace PrideZa.LibItemsInProjectEditor.Models
{
	/// <summary>Which groups the shape browser lists.</summary>
	public enum CssShapeDialogFilter
	{
		All,
		/// <summary>Only the user's own library groups.</summary>
		Custom,
		Favorites
	}

	/// <summary>A group of library sections in the shape browser (a table of the library).</summary>
	public sealed class CssShapeDialogValue
	{
		public enum Sources
		{
			/// <summary>The product's profile library.</summary>
			Mprl,
			/// <summary>The user's own library.</summary>
			Custom
		}

		public CssShapeDialogValue(string name, Sources source, bool isFavorite, IReadOnlyList<CssShapeDialogValue2> values)
		{
			Name = name;
			Source = source;
			IsFavorite = isFavorite;
			Values = values;
		}

		public string Name { get; }

		public Sources Source { get; }

		/// <summary>Marked by the user in the browser; kept in the shared settings when it closes.</summary>
		public bool IsFavorite { get; set; }

		public IReadOnlyList<CssShapeDialogValue2> Values { get; }
	}

	/// <summary>One library section of a group in the shape browser.</summary>
	public sealed record CssShapeDialogValue2(CssRefNamed Value);
}
