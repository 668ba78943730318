/*
 * Holds one report run's request, outcome, item counts and durations.
 */
using System;

namespace PrideZa.Connections.Report.Telemetry;

public sealed record ConnectionReportGeneration(
	ConnectionReportRequest Request,
	ConnectionReportOutcome Outcome,
	int ItemCount,
	int CalculatedItemCount,
	TimeSpan Total,
	TimeSpan Calculation,
	TimeSpan Conversion)
{
	public TimeSpan Report
	{
		get
		{
			var difference = this.Total - this.Calculation - this.Conversion;
			// Clamped at zero: Total 5s, Calculation 3s and Conversion 4s give zero rather than
			// -2s.
			return difference > TimeSpan.Zero ? difference : TimeSpan.Zero;
		}
	}
}
