using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Logs go to LocalApplicationData\SYNELIN\Logs. The levels come from IDEA_LOG_LEVEL, a default
	/// level and optional per-logger levels, for example "Debug;con.report=Trace": a logger takes
	/// the level of the longest name it equals or starts with (followed by a dot), else the default,
	/// which is Info when the variable is not set. The debug view is active under a debugger.
	/// </summary>
	internal class IdeaDiagnosticsSettings : IIdeaDiagnosticsSettings
	{
		public const string LogLevelEnvironmentName = "IDEA_LOG_LEVEL";

		private readonly Dictionary<string, LogLevel> loggerLevels = new Dictionary<string, LogLevel>(StringComparer.OrdinalIgnoreCase);

		public IdeaDiagnosticsSettings()
			: this(Environment.GetEnvironmentVariable(LogLevelEnvironmentName))
		{
		}

		public IdeaDiagnosticsSettings(string logLevels)
		{
			DefaultLogLevel = LogLevel.Info;
			foreach (string entry in (logLevels ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
			{
				int separator = entry.IndexOf('=');
				string name = separator < 0 ? null : entry.Substring(0, separator).Trim();
				if (!Enum.TryParse(separator < 0 ? entry : entry.Substring(separator + 1).Trim(), true, out LogLevel level) || !Enum.IsDefined(level))
				{
					continue;
				}

				if (name == null)
				{
					DefaultLogLevel = level;
				}
				else
				{
					loggerLevels[name] = level;
				}
			}
		}

		public LogLevel DefaultLogLevel { get; }

		public bool DebugViewActive => Debugger.IsAttached;

		public string ProductionGAEndPointUri => IdeaDiagnosticsImplementation.ProductionGAEndPointUri;

		public string ProductionGAMeasurementId => IdeaDiagnosticsImplementation.ProductionMeasurementId;

		public string TestingGAEndPointUri => IdeaDiagnosticsImplementation.TestingGAEndPointUri;

		public string TestingGAMeasurementId => IdeaDiagnosticsImplementation.TestingMeasurementId;

		public string GetLogDirectoryPath()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN", "Logs");
		}

		public LogLevel GetRequiredLogLevelByLoggerName(string loggerName)
		{
			string best = null;
			foreach (string name in loggerLevels.Keys)
			{
				bool matches = string.Equals(loggerName, name, StringComparison.OrdinalIgnoreCase)
					|| (loggerName != null && loggerName.StartsWith(name + ".", StringComparison.OrdinalIgnoreCase));
				if (matches && (best == null || name.Length > best.Length))
				{
					best = name;
				}
			}

			return best == null ? DefaultLogLevel : loggerLevels[best];
		}
	}
}
