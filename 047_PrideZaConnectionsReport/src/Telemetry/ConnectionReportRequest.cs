namespace PrideZa.Connections.Report.Telemetry;

/// <summary>What a report generation was asked for: the kind of report, its language and its design code.</summary>
public sealed record ConnectionReportRequest(TypeReport ReportType, string Language, SyneLin.WsLibCssService.CodeType DesignCode);

/// <summary>How a report generation ended.</summary>
public enum ConnectionReportOutcome
{
	Succeeded,
	Cancelled,
	Failed,
}
