using System.Collections.Generic;
using System.Linq;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.Elteza.ConnectionsClient.Strategies;

namespace PrideZa.Elteza.ConnectionsClient.Mappers
{
	/// <summary>
	/// Resolves numeric-id selections in the Elteza UI properties to their code-list entries
	/// and display values.
	/// </summary>
	internal static class EltezaSelectionMapper
	{
		/// <summary>
		/// Resolves the numeric id Elteza reported for <paramref name="strategy"/> back to its
		/// code-list entry − identity and display name. Null when
		/// Elteza reported no id or the id is not in the strategy's code list.
		/// </summary>
		public static EltezaNamedId? ResolveSelectedNamedId(
			IReadOnlyList<UiPropertyDto> properties,
			DesignCodeListsResponseDto designCodeLists,
			IEltezaPropertyStrategy strategy)
		{
			// A missing property and a property without a value both give null.
			int? selectedId = EltezaCalculateMapper.FindProperty(properties, strategy.Key)?.Value;
			if (selectedId is null)
				return null;

			// If the code list repeats an id, the first entry wins.
			var entry = strategy.SelectCodeList(designCodeLists).FirstOrDefault(x => x.Id == selectedId.Value);
			return entry is null ? null : EltezaDtoMapper.ToDomain(entry);
		}

		/// <summary>
		/// The anchor name: "ELTEZA", the selected anchor type and "M" plus the selected size.
		/// Parts that resolve to no name drop out of the joined name.
		/// </summary>
		public static string ResolveAnchorName(
			IReadOnlyList<UiPropertyDto> properties,
			DesignCodeListsResponseDto designCodeLists,
			IEltezaPropertyStrategy? anchorTypeStrategy,
			IEltezaPropertyStrategy? anchorSizeStrategy)
		{
			// Both strategies must be non-null. The ! only silences the warning, and a null
			// strategy throws when its Key is read.
			string? type = ResolveSelectedNamedId(properties, designCodeLists, anchorTypeStrategy!)?.Name;
			string? size = ResolveSelectedNamedId(properties, designCodeLists, anchorSizeStrategy!)?.Name;
			// A size named "30" becomes "M30".
			if (!string.IsNullOrEmpty(size))
				size = "M" + size; // "ELTEZA VIT-KA II M30", not "... 30"

			// Empty or whitespace parts are dropped; with neither part resolved, the name is just
			// "ELTEZA".
			var parts = new[] { "ELTEZA", type, size }.Where(part => !string.IsNullOrWhiteSpace(part));
			return string.Join(" ", parts);
		}
	}
}
