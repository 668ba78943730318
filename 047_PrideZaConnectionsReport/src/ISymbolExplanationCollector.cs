using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PrideZa.ReportTools;

namespace PrideZa.Connections.Report;

/// <summary>
/// Collects the tables every section of a report printed, so the explanations of all their symbols can be written
/// once, in a common chapter at the end of the report.
/// </summary>
public interface ISymbolExplanationCollector
{
	void Add(IEnumerable<SimpleTable> tables);

	void Add(SimpleTable table) => Add(new[] { table });
}

/// <inheritdoc cref="ISymbolExplanationCollector"/>
public class SymbolExplanationCollector : ISymbolExplanationCollector
{
	private readonly List<SimpleTable> tables = new();

	public void Add(IEnumerable<SimpleTable> tables)
	{
		if (tables != null)
		{
			this.tables.AddRange(tables.Where(t => t != null));
		}
	}

	/// <summary>The tables collected so far, in the order the sections printed them.</summary>
	public IReadOnlyList<SimpleTable> Tables => tables;

	/// <summary>The common explanation chapter of the collected tables (each symbol once); empty when nothing is to be explained.</summary>
	public string BuildExplanationChapter(string title, CultureInfo cultureInfo)
		=> ProtocolHelpers.WriteExplanationTableWithoutTableHeaderAndGrids(tables, title, "SymbolExplanations", cultureInfo);
}
