using System.Collections.Generic;
using System.Linq;
using PrideZa.ReportTools;
using PrideZa.ReportTools.ReportBuilder.TableManager;

namespace PrideZa.Connections.Report.Tables;

/// <summary>The columns of the main (results) table and of the design data table of one check, as the table manager provider chose them.</summary>
public class ReportTableManager : ITableManager
{
	private readonly IReadOnlyList<TableColumnDefinition> mainColumns;
	private readonly IReadOnlyList<TableColumnDefinition> designDataColumns;

	public ReportTableManager(IEnumerable<TableColumnDefinition> mainColumns, IEnumerable<TableColumnDefinition>? designDataColumns = null)
	{
		this.mainColumns = mainColumns.ToList();
		this.designDataColumns = (designDataColumns ?? Enumerable.Empty<TableColumnDefinition>()).ToList();
	}

	public IEnumerable<TableColumnDefinition> GetMainTableColumnDefinitions() => mainColumns;

	public IEnumerable<TableColumnDefinition> GetDesignDataTableColumnDefinitions() => designDataColumns;

	public bool IsAnyDesignTableData() => designDataColumns.Count > 0;
}
