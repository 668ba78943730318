using System;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;

namespace PrideZa.DataModel.Converters.OpenModel.Diagnostics;

/// <summary>
/// Structured log of importing an open model: its start, success with two counts (members and
/// manufacturing components, 1D members and nodes, or members and connections, by exporter), and
/// failure. The exporters hand the same logger to every converter they build, so it is also the
/// logger of the physical and analytical source converters.
/// </summary>
public interface IIdeaImportLogger : IPhysicalSourceConvertersLoggers, IAnalyticalSourceConvertersLoggers
{
	void ExportStarted();
	void ExportSucceeded(int count, int secondCount);
	void ExportFailed(Exception ex);
}
