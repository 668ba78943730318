using System.Globalization;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.Connections.Report.Helpers;

/// <summary>One row of the summary table: the check's name, its decisive unity check against the limit of 100 %, and its status.</summary>
public class SummaryTableRow
{
	public SummaryTableRow(CultureInfo cultureInfo, SummaryCheckResData data)
	{
		Name = data.Name;
		Value = (data.MaxUnityCheck * 100.0).ToString("F1", cultureInfo) + " %";
		Limit = 100.0.ToString("F0", cultureInfo) + " %";
		CheckStatus = data.CheckStatus;
	}

	public string Name { get; }

	public string Value { get; }

	public string Limit { get; }

	public bool CheckStatus { get; }
}
