using System;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// How a logger from <see cref="IdeaDiagnostics.GetLogger"/> writes. Flags combine; the default
	/// (None) writes to the wide sinks (file, console, debug view) at the level the settings
	/// require for the logger's name, and hands errors with an exception to the Sentry collector.
	/// </summary>
	[Flags]
	public enum LoggerCreationOptions
	{
		None = 0,

		/// <summary>Same as None.</summary>
		Default = None,

		/// <summary>Same as None: the logger of ordinary diagnostics.</summary>
		Standard_Logger = None,

		/// <summary>Messages also go to the cross-platform (Seq) sink.</summary>
		CrossPlatform = 1,

		/// <summary>Messages skip the wide sinks (file, console, debug view).</summary>
		PreventWideSinks = 2,

		/// <summary>Errors are not handed to the Sentry collector.</summary>
		NoSentry = 4,

		/// <summary>The global scope tags are attached to each message as properties.</summary>
		AddGlobalContext = 8,

		/// <summary>The process id is appended to the logger name ("name.1234").</summary>
		ProcessIdInName = 16,

		/// <summary>A failure inside the logging call is caught and written to the debug output
		/// instead of reaching the caller.</summary>
		UseExceptionHandler = 32,

		/// <summary>Writes at every level, whatever level the settings require for the name.</summary>
		PersistentlyEnabled = 64,

		/// <summary>The performance and key-event logger: cross-platform and always enabled.</summary>
		CrossPlatform_Active_Logger = CrossPlatform | PersistentlyEnabled,

		/// <summary>The logger of an integration tool running in its own process: the process id in
		/// the name, and messages also go to the cross-platform sink.</summary>
		CreateIntegrationToolLogger = ProcessIdInName | CrossPlatform
	}
}
