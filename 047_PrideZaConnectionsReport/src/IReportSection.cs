using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report;

/// <summary>One section of a connection's report; builds its part of the report as HTML (empty when it has nothing to show).</summary>
public interface IReportSection
{
	Task<string> BuildAsync(CancellationToken cancellationToken);
}
