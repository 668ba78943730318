/*
 * Writes the level-2 chapter heading for the connection data part of the report. The text is the
 * translated "ConnData" resource and the chapter id is the class name. No asynchronous work is
 * done, so a completed task is returned.
 */
using PrideZa.SteelCommon.Translations.Providers;
using System.Text;
using PrideZa.ReportTools;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

public class DesignHeader : IReportSection
{
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;

    public DesignHeader(IConnectionChecksResourceProvider connectionChecksResourceProvider)
    {
        this.connectionChecksResourceProvider = connectionChecksResourceProvider;
    }

    public Task<string> BuildAsync(CancellationToken cancellationToken)
    {
        StringBuilder sb = new StringBuilder();
        // Because the id comes from nameof, it follows the class name if the class is renamed.
        var chapterId = nameof(DesignHeader);

        var heading =
            $"{connectionChecksResourceProvider.GetString("ConnData")}";
        sb.Append(ProtocolHelpers.WriteChapterHeader(2, heading, chapterId));
        
        return Task.FromResult(sb.ToString());
    }
}
