using System;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>The preview application mode, switched on by IDEA_PREVIEW_MODE = 1 or true.</summary>
	internal static class PreviewMode
	{
		public const string EnvironmentVariableName = "IDEA_PREVIEW_MODE";

		public static bool IsEnabledInEnvironment()
		{
			string value = Environment.GetEnvironmentVariable(EnvironmentVariableName);
			return value != null && (value.Trim() == "1" || string.Equals(value.Trim(), "true", StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The app mode as telemetry reports it.</summary>
		public static string ReportedAppMode(bool previewModeEnabled)
		{
			return previewModeEnabled ? "preview" : "release";
		}
	}
}
