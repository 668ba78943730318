using System.Windows.Data;

namespace PrideZa.ReportTools
{
	/// <summary>
	/// One column of a <see cref="SimpleTable"/>: the property of the row objects it shows (a path such as
	/// "Material.Name" reads nested properties), its header (may carry markup), the converter that turns the value
	/// into the cell's text, and the explanation of its symbol written in the explanation table.
	/// </summary>
	public class TableColumnDefinition
	{
		public TableColumnDefinition(string propertyName, string header, IValueConverter converter = null, string explanation = null)
		{
			PropertyName = propertyName;
			Header = header;
			Converter = converter;
			Explanation = explanation;
		}

		public string PropertyName { get; }

		public string Header { get; }

		public IValueConverter Converter { get; }

		public string Explanation { get; }
	}
}
