using System.Collections.Generic;

namespace PrideZa.ReportTools.ReportBuilder.TableManager
{
	/// <summary>The columns of the tables of one check: its main (results) table and its design data table.</summary>
	public interface ITableManager
	{
		IEnumerable<TableColumnDefinition> GetMainTableColumnDefinitions();

		IEnumerable<TableColumnDefinition> GetDesignDataTableColumnDefinitions();

		/// <summary>True when the design data table has any column to show.</summary>
		bool IsAnyDesignTableData();
	}
}
