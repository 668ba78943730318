using System.Collections.Generic;
using PrideZa.Plugin;

namespace PrideZa.BimImporter
{
	/// <summary>How the BIM importer builds the exported model.</summary>
	public class BimImporterConfiguration
	{
		/// <summary>
		/// Where the importer records the items it leaves out instead of failing the export; null
		/// when items that fail are not to be left out.
		/// </summary>
		public ICollection<SkippedItem> SkippedItems { get; set; }

		/// <summary>How close two result sections along a member may lie and still count as one.</summary>
		public double ResultSectionPositionPrecision { get; set; }
	}
}
