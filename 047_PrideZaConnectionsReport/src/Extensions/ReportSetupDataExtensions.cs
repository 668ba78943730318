using ConModeler.ConnectionPlugIn;

namespace PrideZa.Connections.Report.Extensions;

public static class ReportSetupDataExtensions
{
	/// <summary>True when each section writes the explanations of its tables right after them.</summary>
	public static bool IsExplanationTableSeparated(this ReportSetupData reportSetupData)
		=> reportSetupData?.ExplanationTableType == ReportSetupData.eExplanationTableType.Separated;
}
