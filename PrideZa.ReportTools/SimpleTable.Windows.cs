using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ReportTools.ReportBuilder.ImagesForRows;

namespace PrideZa.ReportTools
{
	/// <summary>
	/// A table of objects, one row each, with the columns given; written by <see cref="ProtocolHelpers.WriteSimpleTable"/>.
	/// Its column explanations and <see cref="AdditionalExplanations"/> (a mark such as "*" and its text) go into the
	/// explanation table of the section.
	/// </summary>
	public class SimpleTable
	{
		public SimpleTable(IEnumerable rows, IEnumerable<TableColumnDefinition> columns)
			: this(rows, columns, null)
		{
		}

		public SimpleTable(IEnumerable rows, IEnumerable<TableColumnDefinition> columns, IDictionary<object, string> additionalExplanations)
		{
			Rows = rows?.Cast<object>().ToList() ?? new List<object>();
			Columns = columns?.Where(c => c != null).ToList() ?? new List<TableColumnDefinition>();
			AdditionalExplanations = additionalExplanations ?? new Dictionary<object, string>();
		}

		public IList<object> Rows { get; }

		public IList<TableColumnDefinition> Columns { get; }

		public IDictionary<object, string> AdditionalExplanations { get; }

		/// <summary>Every second row gets the "alt" class (shaded).</summary>
		public bool UseAlternatingRowBackground { get; set; } = true;

		/// <summary>Pictures in an extra first column beside groups of rows; none when null.</summary>
		public IImagesForRows ImagesForRows { get; set; }
	}
}
