using PrideZa.Diagnostics.Core;

namespace PrideZa.Diagnostics
{
	public interface IIdeaDiagnosticsSettings
	{
		LogLevel DefaultLogLevel { get; }

		/// <summary>Whether log lines also go to the debug output.</summary>
		bool DebugViewActive { get; }

		string ProductionGAEndPointUri { get; }

		string ProductionGAMeasurementId { get; }

		string TestingGAEndPointUri { get; }

		string TestingGAMeasurementId { get; }

		string GetLogDirectoryPath();

		/// <summary>The lowest level written to the file for the logger of this name.</summary>
		LogLevel GetRequiredLogLevelByLoggerName(string loggerName);
	}
}
