using System;
using System.Net.Http;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace PrideZa.Diagnostics.Extensions
{
	public static class IdeaSeqLoggerConfigurationExtensions
	{
		/// <summary>
		/// The cross-platform sink: batches of events posted to a Seq server with its API key
		/// (Serilog.Sinks.Seq), through <paramref name="messageHandler"/> when one is given.
		/// </summary>
		public static LoggerConfiguration IdeaSeq(this LoggerSinkConfiguration loggerSinkConfiguration, string serverUrl, string apiKey, LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum, int batchPostingLimit = 1000, TimeSpan? period = null, long? eventBodyLimitBytes = 262144L, int queueSizeLimit = 100000, LoggingLevelSwitch controlLevelSwitch = null, HttpMessageHandler messageHandler = null)
		{
			return loggerSinkConfiguration.Seq(serverUrl, restrictedToMinimumLevel, batchPostingLimit, period, apiKey, bufferBaseFilename: null, bufferSizeLimitBytes: null, eventBodyLimitBytes: eventBodyLimitBytes, controlLevelSwitch: controlLevelSwitch, messageHandler: messageHandler, queueSizeLimit: queueSizeLimit);
		}
	}
}
