using System.Collections.Generic;

namespace PrideZa.BimImporter
{
	/// <summary>
	/// The ids the exported model gives the host's items, kept by the application: each id with the
	/// stable token of its item, so a later export can give the same items the same ids.
	/// </summary>
	public interface IBimIdMapAccess
	{
		IReadOnlyCollection<(int iomId, string stableToken)> ExportIdMap();

		/// <summary>Merges the given entries into the ids the application holds.</summary>
		void ImportIdMap(IEnumerable<(int iomId, string stableToken)> entries);
	}
}
