using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SyneLin.WsBase.Settings
{
	/// <summary>
	/// The favourite cross-section groups as kept in <see cref="Properties.SharedAppSettings.FavoritesCrossSections"/>:
	/// &lt;FavoriteCrossSections&gt;&lt;Item&gt;name&lt;/Item&gt;...&lt;/FavoriteCrossSections&gt;. Empty or
	/// unreadable text holds none.
	/// </summary>
	public static class FavoriteCrossSectionsXml
	{
		private const string RootName = "FavoriteCrossSections";
		private const string ItemName = "Item";

		public static ISet<string> Read(string xml)
		{
			var names = new HashSet<string>(StringComparer.Ordinal);
			if (string.IsNullOrWhiteSpace(xml))
				return names;
			try
			{
				foreach (XElement item in XElement.Parse(xml).Elements(ItemName))
					names.Add(item.Value);
			}
			catch (System.Xml.XmlException)
			{
				// Unreadable settings hold no favourites; the next Apply writes them anew.
			}
			return names;
		}

		/// <summary>The favourites of <paramref name="xml"/> with each (name, flag) applied: added when set, removed when not.</summary>
		public static string Apply(string xml, IReadOnlyList<(string Name, bool IsFavorite)> changes)
		{
			ISet<string> names = Read(xml);
			foreach ((string name, bool isFavorite) in changes)
			{
				if (isFavorite)
					names.Add(name);
				else
					names.Remove(name);
			}
			return new XElement(RootName, names.OrderBy(n => n, StringComparer.Ordinal).Select(n => new XElement(ItemName, n))).ToString(SaveOptions.DisableFormatting);
		}
	}
}
